/*
 * Exposes a UnifiedPOS HardTotals device as a WSPOS web service. Every operation receives a
 * ConsumerID, resolves that client's session context through the ServiceProviderBehavior base,
 * runs the matching Microsoft.PointOfService.HardTotals call on the session's device worker
 * thread, and translates enums, versions, strings and bytes between the two object models. A
 * client calls OpenSession, then OpenDevice, then device work such as Claim, ClaimFile, Read and
 * Write, and ends with CloseDevice and CloseSession. A PosControlException from the device becomes
 * a FaultException whose UnifiedPOS error code comes from the shared Convert table. Device events
 * reach the client in one of two ways: pushed over a callback channel when OpenSession received an
 * endpoint address, or handed over through PollForUPOSEvent and SetEventResponse, which meet the
 * event handlers through signals kept on the session context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.Threading;
using System.Reflection;

using TorteRo.Common;

namespace TorteRo.HardTotals
{
    /// <summary>
    /// Holds only three fixed values of its own plus the static tables; the device, its worker
    /// thread, event signals, timeouts and conversion settings all differ per client and live in
    /// the ISessionContext found by ConsumerID, so one instance serves every open session.
    /// </summary>
    public class HardTotalsServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.HardTotals.V1_3.HardTotals
    {

        #region private_common_variables

        /// <summary>
        /// One table serves both directions: each enum value is a key that maps to its counterpart
        /// in the other library. Boxed enums of different types never compare equal, so Microsoft
        /// PowerState.Online and UnifiedPOS PowerState.Online are separate keys even if their
        /// numbers match, and the key's own type picks the direction. Callers cast the result to
        /// the target type. A value with no entry makes the indexer throw KeyNotFoundException,
        /// which is not a PosControlException.
        /// </summary>
        private static Dictionary<Enum, Enum> Convert = new Dictionary<Enum, Enum>()
        {

            //Microsoft.PointOfService.PowerReporting <--> UnifiedPOS.HardTotals.V1_3.PowerReporting 
            {Microsoft.PointOfService.PowerReporting.Standard,UnifiedPOS.HardTotals.V1_3.PowerReporting.Standard},
            {Microsoft.PointOfService.PowerReporting.None,UnifiedPOS.HardTotals.V1_3.PowerReporting.None},
            {Microsoft.PointOfService.PowerReporting.Advanced,UnifiedPOS.HardTotals.V1_3.PowerReporting.Advanced},
            {UnifiedPOS.HardTotals.V1_3.PowerReporting.Standard,Microsoft.PointOfService.PowerReporting.Standard},
            {UnifiedPOS.HardTotals.V1_3.PowerReporting.None,Microsoft.PointOfService.PowerReporting.None},
            {UnifiedPOS.HardTotals.V1_3.PowerReporting.Advanced,Microsoft.PointOfService.PowerReporting.Advanced},

            //Microsoft.PointOfService.PowerNotification <--> UnifiedPOS.HardTotals.V1_3.PowerNotification 
            {Microsoft.PointOfService.PowerNotification.Enabled,UnifiedPOS.HardTotals.V1_3.PowerNotification.Enabled},
            {Microsoft.PointOfService.PowerNotification.Disabled,UnifiedPOS.HardTotals.V1_3.PowerNotification.Disabled},
            {UnifiedPOS.HardTotals.V1_3.PowerNotification.Enabled,Microsoft.PointOfService.PowerNotification.Enabled},
            {UnifiedPOS.HardTotals.V1_3.PowerNotification.Disabled,Microsoft.PointOfService.PowerNotification.Disabled},

            //Microsoft.PointOfService.PowerState <--> UnifiedPOS.HardTotals.V1_3.PowerState 
            {Microsoft.PointOfService.PowerState.Offline ,UnifiedPOS.HardTotals.V1_3.PowerState.Offline},
            {Microsoft.PointOfService.PowerState.OffOffline ,UnifiedPOS.HardTotals.V1_3.PowerState.OffOffline},
            {Microsoft.PointOfService.PowerState.Off ,UnifiedPOS.HardTotals.V1_3.PowerState.Off},
            {Microsoft.PointOfService.PowerState.Online ,UnifiedPOS.HardTotals.V1_3.PowerState.Online},
            {Microsoft.PointOfService.PowerState.Unknown ,UnifiedPOS.HardTotals.V1_3.PowerState.Unknown},
            {UnifiedPOS.HardTotals.V1_3.PowerState.Offline ,Microsoft.PointOfService.PowerState.Offline},
            {UnifiedPOS.HardTotals.V1_3.PowerState.OffOffline ,Microsoft.PointOfService.PowerState.OffOffline},
            {UnifiedPOS.HardTotals.V1_3.PowerState.Off ,Microsoft.PointOfService.PowerState.Off},
            {UnifiedPOS.HardTotals.V1_3.PowerState.Online ,Microsoft.PointOfService.PowerState.Online},
            {UnifiedPOS.HardTotals.V1_3.PowerState.Unknown ,Microsoft.PointOfService.PowerState.Unknown},

            //Microsoft.PointOfService.ControlState <--> UnifiedPOS.HardTotals.V1_3.ControlState 
            {Microsoft.PointOfService.ControlState.Idle,UnifiedPOS.HardTotals.V1_3.ControlState.Idle},
            {Microsoft.PointOfService.ControlState.Closed,UnifiedPOS.HardTotals.V1_3.ControlState.Closed},
            {Microsoft.PointOfService.ControlState.Error,UnifiedPOS.HardTotals.V1_3.ControlState.Error},
            {Microsoft.PointOfService.ControlState.Busy,UnifiedPOS.HardTotals.V1_3.ControlState.Busy},
            {UnifiedPOS.HardTotals.V1_3.ControlState.Idle,Microsoft.PointOfService.ControlState.Idle},
            {UnifiedPOS.HardTotals.V1_3.ControlState.Closed,Microsoft.PointOfService.ControlState.Closed},
            {UnifiedPOS.HardTotals.V1_3.ControlState.Error,Microsoft.PointOfService.ControlState.Error},
            {UnifiedPOS.HardTotals.V1_3.ControlState.Busy,Microsoft.PointOfService.ControlState.Busy},

            //Microsoft.PointOfService.HealthCheckLevel <--> UnifiedPOS.HardTotals.V1_3.HealthCheckLevel 
            {Microsoft.PointOfService.HealthCheckLevel.Internal,UnifiedPOS.HardTotals.V1_3.HealthCheckLevel.Internal},
            {Microsoft.PointOfService.HealthCheckLevel.External,UnifiedPOS.HardTotals.V1_3.HealthCheckLevel.External},
            {Microsoft.PointOfService.HealthCheckLevel.Interactive,UnifiedPOS.HardTotals.V1_3.HealthCheckLevel.Interactive},
            {UnifiedPOS.HardTotals.V1_3.HealthCheckLevel.Internal,Microsoft.PointOfService.HealthCheckLevel.Internal},
            {UnifiedPOS.HardTotals.V1_3.HealthCheckLevel.External,Microsoft.PointOfService.HealthCheckLevel.External},
            {UnifiedPOS.HardTotals.V1_3.HealthCheckLevel.Interactive,Microsoft.PointOfService.HealthCheckLevel.Interactive},

            //Microsoft.PointOfService.CompareFirmwareResult <--> UnifiedPOS.HardTotals.V1_3.CompareFirmwareResult 
            {Microsoft.PointOfService.CompareFirmwareResult.Different,UnifiedPOS.HardTotals.V1_3.CompareFirmwareResult.Different},
            {Microsoft.PointOfService.CompareFirmwareResult.Older,UnifiedPOS.HardTotals.V1_3.CompareFirmwareResult.Older},
            {Microsoft.PointOfService.CompareFirmwareResult.Same,UnifiedPOS.HardTotals.V1_3.CompareFirmwareResult.Same},
            {Microsoft.PointOfService.CompareFirmwareResult.Newer,UnifiedPOS.HardTotals.V1_3.CompareFirmwareResult.Newer},
            {Microsoft.PointOfService.CompareFirmwareResult.Unknown,UnifiedPOS.HardTotals.V1_3.CompareFirmwareResult.Unknown},
            {UnifiedPOS.HardTotals.V1_3.CompareFirmwareResult.Different,Microsoft.PointOfService.CompareFirmwareResult.Different},
            {UnifiedPOS.HardTotals.V1_3.CompareFirmwareResult.Older,Microsoft.PointOfService.CompareFirmwareResult.Older},
            {UnifiedPOS.HardTotals.V1_3.CompareFirmwareResult.Same,Microsoft.PointOfService.CompareFirmwareResult.Same},
            {UnifiedPOS.HardTotals.V1_3.CompareFirmwareResult.Newer,Microsoft.PointOfService.CompareFirmwareResult.Newer},
            {UnifiedPOS.HardTotals.V1_3.CompareFirmwareResult.Unknown,Microsoft.PointOfService.CompareFirmwareResult.Unknown},

            //Microsoft.PointOfService.ErrorCode <--> UnifiedPOS.HardTotals.V1_3.ErrorCode 
            {Microsoft.PointOfService.ErrorCode.Failure,UnifiedPOS.HardTotals.V1_3.ErrorCode.Failure},
            {Microsoft.PointOfService.ErrorCode.Closed,UnifiedPOS.HardTotals.V1_3.ErrorCode.Closed},
            {Microsoft.PointOfService.ErrorCode.Extended,UnifiedPOS.HardTotals.V1_3.ErrorCode.Extended},
            {Microsoft.PointOfService.ErrorCode.Busy,UnifiedPOS.HardTotals.V1_3.ErrorCode.Busy},
            {Microsoft.PointOfService.ErrorCode.Claimed,UnifiedPOS.HardTotals.V1_3.ErrorCode.Claimed},
            {Microsoft.PointOfService.ErrorCode.Deprecated,UnifiedPOS.HardTotals.V1_3.ErrorCode.Deprecated},
            {Microsoft.PointOfService.ErrorCode.Disabled,UnifiedPOS.HardTotals.V1_3.ErrorCode.Disabled},
            {Microsoft.PointOfService.ErrorCode.Exists,UnifiedPOS.HardTotals.V1_3.ErrorCode.Exists},
            {Microsoft.PointOfService.ErrorCode.Illegal,UnifiedPOS.HardTotals.V1_3.ErrorCode.Illegal},
            {Microsoft.PointOfService.ErrorCode.NoExist,UnifiedPOS.HardTotals.V1_3.ErrorCode.NoExist},
            {Microsoft.PointOfService.ErrorCode.NoHardware,UnifiedPOS.HardTotals.V1_3.ErrorCode.NoHardware},
            {Microsoft.PointOfService.ErrorCode.NoService,UnifiedPOS.HardTotals.V1_3.ErrorCode.NoService},
            {Microsoft.PointOfService.ErrorCode.NotClaimed,UnifiedPOS.HardTotals.V1_3.ErrorCode.NotClaimed},
            {Microsoft.PointOfService.ErrorCode.Offline,UnifiedPOS.HardTotals.V1_3.ErrorCode.Offline},
            {Microsoft.PointOfService.ErrorCode.Timeout,UnifiedPOS.HardTotals.V1_3.ErrorCode.Timeout},
            {UnifiedPOS.HardTotals.V1_3.ErrorCode.Failure,Microsoft.PointOfService.ErrorCode.Failure},
            {UnifiedPOS.HardTotals.V1_3.ErrorCode.Closed,Microsoft.PointOfService.ErrorCode.Closed},
            {UnifiedPOS.HardTotals.V1_3.ErrorCode.Extended,Microsoft.PointOfService.ErrorCode.Extended},
            {UnifiedPOS.HardTotals.V1_3.ErrorCode.Busy,Microsoft.PointOfService.ErrorCode.Busy},
            {UnifiedPOS.HardTotals.V1_3.ErrorCode.Claimed,Microsoft.PointOfService.ErrorCode.Claimed},
            {UnifiedPOS.HardTotals.V1_3.ErrorCode.Deprecated,Microsoft.PointOfService.ErrorCode.Deprecated},
            {UnifiedPOS.HardTotals.V1_3.ErrorCode.Disabled,Microsoft.PointOfService.ErrorCode.Disabled},
            {UnifiedPOS.HardTotals.V1_3.ErrorCode.Exists,Microsoft.PointOfService.ErrorCode.Exists},
            {UnifiedPOS.HardTotals.V1_3.ErrorCode.Illegal,Microsoft.PointOfService.ErrorCode.Illegal},
            {UnifiedPOS.HardTotals.V1_3.ErrorCode.NoExist,Microsoft.PointOfService.ErrorCode.NoExist},
            {UnifiedPOS.HardTotals.V1_3.ErrorCode.NoHardware,Microsoft.PointOfService.ErrorCode.NoHardware},
            {UnifiedPOS.HardTotals.V1_3.ErrorCode.NoService,Microsoft.PointOfService.ErrorCode.NoService},
            {UnifiedPOS.HardTotals.V1_3.ErrorCode.NotClaimed,Microsoft.PointOfService.ErrorCode.NotClaimed},
            {UnifiedPOS.HardTotals.V1_3.ErrorCode.Offline,Microsoft.PointOfService.ErrorCode.Offline},
            {UnifiedPOS.HardTotals.V1_3.ErrorCode.Timeout,Microsoft.PointOfService.ErrorCode.Timeout},

        };

        /// <summary>
        /// Protected and static, so subclasses share a single table; unlike Convert it starts with
        /// no entries.
        /// </summary>
        protected static Dictionary<Enum, Enum> EventConvert = new Dictionary<Enum, Enum> {};

        #endregion

        #region private_member_variables

        /// <summary>
        /// Set only by the constructor and returned by GetDeviceControlDescription for every
        /// session alike.
        /// </summary>
        private string _deviceControlDescription;
        /// <summary>
        /// Returned unchanged by GetDeviceControlVersion; unlike the service version it never comes
        /// from the device.
        /// </summary>
        private UnifiedPOS.HardTotals.V1_3.UposVersion _deviceControlVersion;
        /// <summary>
        /// Returned by GetWSPOSVersion, the one operation that takes no ConsumerID.
        /// </summary>
        private UnifiedPOS.HardTotals.V1_3.UposVersion _wsposVersion;

        #endregion

        /// <summary>
        /// Being private, it keeps callers from building an instance without the three values and
        /// the timeout check period that the public constructor requires.
        /// </summary>
        private HardTotalsServiceProviderBehaviorCore() { }

        /// <summary>
        /// overloaded constructor
        /// </summary>
        /// <param name="deviceControlDescription">device control description</param>
        /// <param name="deviceControlVersion">device control version</param>
        /// <param name="wsposVersion">wspos version</param>
        /// <param name="providerSessionTimeoutCheckPeriod">session timeout check period</param>
        public HardTotalsServiceProviderBehaviorCore(
            string deviceControlDescription,
            UnifiedPOS.HardTotals.V1_3.UposVersion deviceControlVersion,
            UnifiedPOS.HardTotals.V1_3.UposVersion wsposVersion,
            int providerSessionTimeoutCheckPeriod
            )
            : base(providerSessionTimeoutCheckPeriod)
        {
            // These three values are fixed for the life of the instance and shared by all
            // sessions; the check period goes straight to the base constructor.
            _deviceControlDescription = deviceControlDescription;
            _deviceControlVersion = deviceControlVersion;
            _wsposVersion = wsposVersion;
        }

		#region HardTotals Properties

        /// <summary>
        /// WSPOS method for HardTotals.CapErrorDetection
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding HardTotals.CapErrorDetection value</returns>
        public virtual Boolean GetCapErrorDetection(string ConsumerID)
        {
            // Nearly every operation below has this shape: resolve the session, run the device
            // call on that session's DeviceThread, and map a device error to a SOAP fault; only
            // the property, argument conversion and result type change from method to method.
            try
            {
                // Returned as is if the delegate never assigns it; the closure writes this
                // captured local from the worker thread and the method reads it after
                // ExecuteOnWorkerThread returns.
                bool value = false;
                // Looks the ConsumerID up in the base class's session table; the session must come
                // from OpenSession, and its Device from OpenDevice, before the delegate can reach
                // a device.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Device access for a session goes through its DeviceThread rather than running on
                // the WCF request thread; the result is read only once ExecuteOnWorkerThread has
                // returned.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // ConcretizationDevice throws a Closed PosControlException when no device is
                    // open, which the catch below turns into a Closed fault for the client.
                    value = ConcretizationDevice(sessionContext.Device).CapErrorDetection;
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                // The current method's reflection info is logged, so the log names this operation
                // without a hard-coded string.
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                // Builds the typed fault: the Microsoft ErrorCode is looked up in Convert and cast
                // to the UnifiedPOS enum, ErrorCodeExtended is copied unchanged and the exception
                // text becomes the fault reason. Example: a session with no open device raises
                // ErrorCode.Closed, which reaches the client as UnifiedPOS ErrorCode.Closed.
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                // Any other exception, a FaultException included, is logged and rethrown with a
                // bare throw, which keeps its original stack trace.
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.CapSingleFile
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding HardTotals.CapSingleFile value</returns>
        public virtual Boolean GetCapSingleFile(string ConsumerID)
        {
            try
            {
                // false is the answer only if the delegate does not run; otherwise it is the
                // device's own CapSingleFile.
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Read from the open device on the worker thread, like every other capability
                    // getter here.
                    value = ConcretizationDevice(sessionContext.Device).CapSingleFile;
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.CapTransactions
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding HardTotals.CapTransactions value</returns>
        public virtual Boolean GetCapTransactions(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // CapTransactions tells the client whether BeginTrans, CommitTrans and
                    // Rollback below apply to this device.
                    value = ConcretizationDevice(sessionContext.Device).CapTransactions;
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.FreeData
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding HardTotals.FreeData value</returns>
        public virtual Int32 GetFreeData(string ConsumerID)
        {
            try
            {
                // Integer results start at 0; the device figure is passed through with no unit or
                // range conversion.
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // FreeData is read live on each call, so it reflects files created or deleted
                    // by earlier calls.
                    value = ConcretizationDevice(sessionContext.Device).FreeData;
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.NumberOfFiles
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding HardTotals.NumberOfFiles value</returns>
        public virtual Int32 GetNumberOfFiles(string ConsumerID)
        {
            try
            {
                // 0 is returned only when the delegate never assigned the device's count.
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The count is what FindByIndex works through; the index is passed to the
                    // device unchanged.
                    value = ConcretizationDevice(sessionContext.Device).NumberOfFiles;
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.TotalsSize
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding HardTotals.TotalsSize value</returns>
        public virtual Int32 GetTotalsSize(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // TotalsSize is passed through unchanged as the device reports it.
                    value = ConcretizationDevice(sessionContext.Device).TotalsSize;
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.TransactionInProgress
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding HardTotals.TransactionInProgress value</returns>
        public virtual Boolean GetTransactionInProgress(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Read live on each call, so it reflects a BeginTrans made earlier on this
                    // session until CommitTrans or Rollback ends it.
                    value = ConcretizationDevice(sessionContext.Device).TransactionInProgress;
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.CapPowerReporting
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding HardTotals.CapPowerReporting value</returns>
        public virtual UnifiedPOS.HardTotals.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID)
        {
            try
            {
                // Casting 0 gives the enum's zero value as a placeholder until the delegate
                // assigns the mapped result.
                UnifiedPOS.HardTotals.V1_3.PowerReporting value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The Microsoft PowerReporting value is translated through Convert; for
                    // example Microsoft Advanced becomes UnifiedPOS Advanced. Standard, None and
                    // Advanced are the only entries for this enum.
                    value = (UnifiedPOS.HardTotals.V1_3.PowerReporting)Convert[ConcretizationDevice(sessionContext.Device).CapPowerReporting];
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.CapStatisticsReporting
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding HardTotals.CapStatisticsReporting value</returns>
        public virtual Boolean GetCapStatisticsReporting(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Reports whether RetrieveStatistics below can be answered by this device.
                    value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.CapUpdateStatistics
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding HardTotals.CapUpdateStatistics value</returns>
        public virtual Boolean GetCapUpdateStatistics(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Clients can check this before UpdateStatistics below, which forwards to the
                    // device without checking it first.
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.CheckHealthText
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding HardTotals.CheckHealthText value</returns>
        public virtual String GetCheckHealthText(string ConsumerID)
        {
            try
            {
                // null only if the delegate never ran; otherwise the device's text for its latest
                // health check.
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The text is passed through as the device gives it, without the ARTS
                    // conversion used for DirectIO strings.
                    value = ConcretizationDevice(sessionContext.Device).CheckHealthText;
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.Claimed
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding HardTotals.Claimed value</returns>
        public virtual Boolean GetClaimed(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // GetEncryptedClaimedConsumerID reads this same property across all sessions
                    // to find the one holding the claim.
                    value = ConcretizationDevice(sessionContext.Device).Claimed;
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.DeviceEnabled
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding HardTotals.DeviceEnabled value</returns>
        public virtual Boolean GetDeviceEnabled(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Enabling and disabling go through SetDeviceEnabled below on the same worker
                    // thread.
                    value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.DeviceEnabled
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="DeviceEnabled">corrensponding HardTotals.DeviceEnabled value</param>
        public virtual void SetDeviceEnabled(string ConsumerID, Boolean DeviceEnabled)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // A setter has no result to carry back, so only the exception path matters here.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The client's bool is written to the device as is on the session's worker
                    // thread.
                    ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.FreezeEvents
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding HardTotals.FreezeEvents value</returns>
        public virtual Boolean GetFreezeEvents(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Read from the device itself, so a Release in progress may briefly report
                    // true while it holds events.
                    value = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.FreezeEvents
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="FreezeEvents">corrensponding HardTotals.FreezeEvents value</param>
        public virtual void SetFreezeEvents(string ConsumerID, Boolean FreezeEvents)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Release saves and restores this value around its own freezing, so a value
                    // set here survives a Release.
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.PowerNotify
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding HardTotals.PowerNotify value</returns>
        public virtual UnifiedPOS.HardTotals.V1_3.PowerNotification GetPowerNotify(string ConsumerID)
        {
            try
            {
                UnifiedPOS.HardTotals.V1_3.PowerNotification value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Only Enabled and Disabled have entries for PowerNotification, so the mapped
                    // result is one of these two.
                    value = (UnifiedPOS.HardTotals.V1_3.PowerNotification)Convert[ConcretizationDevice(sessionContext.Device).PowerNotify];
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.PowerNotify
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="PowerNotify">corrensponding HardTotals.PowerNotify value</param>
        public virtual void SetPowerNotify(string ConsumerID, UnifiedPOS.HardTotals.V1_3.PowerNotification PowerNotify)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The UnifiedPOS value is translated back through the same table; a value
                    // outside Enabled and Disabled throws KeyNotFoundException, which the general
                    // catch rethrows without mapping.
                    ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)Convert[PowerNotify];
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.PowerState
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding HardTotals.PowerState value</returns>
        public virtual UnifiedPOS.HardTotals.V1_3.PowerState GetPowerState(string ConsumerID)
        {
            try
            {
                UnifiedPOS.HardTotals.V1_3.PowerState value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // All five power states, Online, Off, Offline, OffOffline and Unknown, have
                    // entries in both directions.
                    value = (UnifiedPOS.HardTotals.V1_3.PowerState)Convert[ConcretizationDevice(sessionContext.Device).PowerState];
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.State
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding HardTotals.State value</returns>
        public virtual UnifiedPOS.HardTotals.V1_3.ControlState GetState(string ConsumerID)
        {
            try
            {
                UnifiedPOS.HardTotals.V1_3.ControlState value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Idle, Closed, Error and Busy are mapped; DisposeDevice reads the Microsoft
                    // State directly when deciding whether to close.
                    value = (UnifiedPOS.HardTotals.V1_3.ControlState)Convert[ConcretizationDevice(sessionContext.Device).State];
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

		#endregion

		#region Common Properties

		#region DeviceService Properties

        /// <summary>
        /// WSPOS method for Common.CapCompareFirmwareVersion
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding Common.CapCompareFirmwareVersion value</returns>
        public virtual Boolean GetCapCompareFirmwareVersion(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Tells the client whether CompareFirmwareVersion below can be used.
                    value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for Common.CapUpdateFirmware
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding Common.CapUpdateFirmware value</returns>
        public virtual Boolean GetCapUpdateFirmware(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Tells the client whether UpdateFirmware below can be used.
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

		#endregion

		#region Device Properties

        /// <summary>
        /// WSPOS method for Common.DeviceControlDescription
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding Common.DeviceControlDescription value</returns>
        public virtual String GetDeviceControlDescription(string ConsumerID)
        {
            // Called only for its checks; the returned context is discarded. This call sits
            // outside any try, so an exception here reaches the client without the logging other
            // operations do.
            GetSessionContext(ConsumerID);
            // Comes from the constructor, not the device, so it can be read before OpenDevice.
            return _deviceControlDescription;
        }

        /// <summary>
        /// WSPOS method for Common.DeviceControlVersion
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding Common.DeviceControlVersion value</returns>
        public virtual UnifiedPOS.HardTotals.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID)
        {
            // Checks the session the same way, then ignores the context it gets back.
            GetSessionContext(ConsumerID);
            // Same for every session; the device is never consulted.
            return _deviceControlVersion;
        }

        /// <summary>
        /// WSPOS method for Common.DeviceServiceDescription
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding Common.DeviceServiceDescription value</returns>
        public virtual String GetDeviceServiceDescription(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The WSPOS DeviceServiceDescription is answered from the device's
                    // ServiceObjectDescription.
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for Common.DeviceServiceVersion
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding Common.DeviceServiceVersion value</returns>
        public virtual UnifiedPOS.HardTotals.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID)
        {
            try
            {
                // Preset to 0.0.0 so the conversion below has a value to read even if the delegate
                // never assigns one.
                Version value = new Version(0,0,0);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                });
                return new UnifiedPOS.HardTotals.V1_3.UposVersion(){ Build = value.Build, Major = value.Major, Minor = value.Minor};
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for Common.PhysicalDeviceDescription
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding Common.PhysicalDeviceDescription value</returns>
        public virtual String GetPhysicalDeviceDescription(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // PhysicalDeviceDescription is answered from the device's DeviceDescription.
                    value = ConcretizationDevice(sessionContext.Device).DeviceDescription;
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for Common.PhysicalDeviceName
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>corrensponding Common.PhysicalDeviceName value</returns>
        public virtual String GetPhysicalDeviceName(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // PhysicalDeviceName is answered from the device's DeviceName.
                    value = ConcretizationDevice(sessionContext.Device).DeviceName;
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

		#endregion

		#endregion

        /// <summary>
        /// WSPOS method for getting encrypted ConsumerID about claimedConsumerID
        /// </summary>
        /// <returns>encrypted consumerID string</returns>
        public virtual string GetEncryptedClaimedConsumerID()
        {
            // Finds which open session, if any, currently holds the device claim, without
            // revealing the plain ConsumerID to the caller.
            try
            {
                // Taken once; a retry walks this same object again rather than fetching a new
                // list.
                var sessionIDs = GetAllSessionIDs();
                // Set at most once: the check at the top of the loop stops the scan as soon as an
                // ID is recorded.
                string claimedConsumerID = null;
                bool retry;
                //
                // alway try
                //
                do
                {
                    // Cleared on each pass so the do-while ends unless this pass hits an
                    // InvalidOperationException.
                    retry = false;
                    foreach (string id in sessionIDs)
                    {
                        // Three exception kinds are handled per ID: KeyNotFoundException and
                        // PosControlException skip that ID, InvalidOperationException restarts the
                        // scan; anything else leaves the loop for the outer catches.
                        try
                        {
                            // Checked before the next lookup, so once a claimer is found no
                            // further session is queried.
                            if (claimedConsumerID != null)
                            {
                                break;
                            }

                            // An ID whose lookup throws KeyNotFoundException is skipped and the
                            // scan goes on with the next one.
                            ISessionContext sessionContext = GetSessionContext(id);
                            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                            {
                                // A session without an open device makes ConcretizationDevice
                                // throw Closed; that PosControlException is caught below and the
                                // session counts as not claimed.
                                if (ConcretizationDevice(sessionContext.Device).Claimed)
                                {
                                    claimedConsumerID = id;
                                }
                            });
                        }
                        catch (KeyNotFoundException)
                        {
                        }
                        catch (InvalidOperationException)
                        {
                            // Ends this foreach; with retry set, the do-while starts the scan
                            // again from the first ID.
                            retry = true;
                            break;
                        }
                        catch (Microsoft.PointOfService.PosControlException)
                        {
                        }
                    }
                } while (retry);
                // The winning ID leaves this method only in encrypted form; null means no session
                // currently reports Claimed.
                return claimedConsumerID != null ? EncryptConsumerID(claimedConsumerID) : null;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.OpenSession
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        public virtual void OpenSession(string ConsumerID, string EndpointAddress)
        {
            try
            {
                // Stays null for a polling client; a non-null port switches every event handler to
                // push mode and makes PollForUPOSEvent and SetEventResponse refuse with Illegal.
                UnifiedPOS.HardTotalsEvents.V1_3.HardTotalsEvent consumerEventPort = null;
                // The client supplies its own callback address; the binding comes from the
                // endpoint configuration named HardTotalsEventPort, with only the address taken
                // from the argument.
                if (EndpointAddress != null)
                {
                    //
                    // bi-direction
                    //
                    var factory = new ChannelFactory<UnifiedPOS.HardTotalsEvents.V1_3.HardTotalsEvent>("HardTotalsEventPort", new EndpointAddress(EndpointAddress));
                    // No call is made on the channel here; it is stored on the session and used by
                    // the event handlers when events arrive.
                    consumerEventPort = factory.CreateChannel();   
                }

                // The new context receives the callback port; it is registered under ConsumerID
                // only by AddSession at the end.
                ISessionContext sessionContext = CreateSessionContext(ConsumerID, consumerEventPort);

                // Routes the context's service events to the handlers in this class, which forward
                // them either to the callback port or to the polling hand-off.
                sessionContext.ServiceDirectIOEvent += SessionContext_ServiceDirectIOEvent;
                sessionContext.ServiceDataEvent += SessionContext_ServiceDataEvent;
                sessionContext.ServiceErrorEvent += SessionContext_ServiceErrorEvent;
                sessionContext.ServiceOutputCompleteEvent += SessionContext_ServiceOutputCompleteEvent;
                sessionContext.ServiceStatusUpdateEvent += SessionContext_ServiceStatusUpdateEvent;

                // Finds the endpoint that received this OpenSession call by comparing each
                // configured endpoint address with the channel's local address, so each endpoint
                // can carry its own device settings.
                foreach (var endpoint in OperationContext.Current.Host.Description.Endpoints)
                {
                    if (endpoint.Address.Equals(OperationContext.Current.Channel.LocalAddress))
                    {
                        // Find returns null when the endpoint has no ConfigDeviceBehavior; the
                        // context then keeps whatever CreateSessionContext gave it.
                        ConfigDeviceBehavior configDeviceBehavior = endpoint.Behaviors.Find<ConfigDeviceBehavior>();

                        if (configDeviceBehavior != null)
                        {
                            // DeviceName is what OpenDevice later hands to
                            // OpenDeviceInSessionContext to choose the device.
                            sessionContext.DeviceName = configDeviceBehavior.deviceName;
                            // Copied as configured, without the scaling applied to the two event
                            // timeouts below.
                            sessionContext.ProviderSessionTimeout = configDeviceBehavior.providerSessionTimeout;

                            // A positive setting is multiplied by 1000 before use as a wait
                            // timeout, e.g. 30 becomes 30000; zero or a negative value is kept as
                            // is, so -1 stays -1 instead of becoming -1000.
                            sessionContext.EventPollingTimeout = configDeviceBehavior.eventPollingTimeout > 0 
                                ? configDeviceBehavior.eventPollingTimeout * 1000 
                                : configDeviceBehavior.eventPollingTimeout;
                            
                            // Same scaling for how long an event handler waits for
                            // SetEventResponse, e.g. 5 becomes 5000, while 0 stays 0.
                            sessionContext.EventResponseTimeout = configDeviceBehavior.eventResponseTimeout > 0 
                                ? configDeviceBehavior.eventResponseTimeout * 1000 
                                : configDeviceBehavior.eventResponseTimeout;

                            // Read later by Read, Write, DirectIO and the event handlers when
                            // converting bytes and strings between client and device.
                            sessionContext.CodePageConversion = configDeviceBehavior.codePageConversion;
                        }
                    }
                }
                // Registers the context last, once the callback port, handlers and settings are in
                // place, so a lookup by ConsumerID finds a fully set-up session.
                AddSession(ConsumerID, sessionContext);
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.OpenDevice
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        public virtual void OpenDevice(string ConsumerID)
        {
            try
            {
                // OpenSession must have succeeded for this ConsumerID; otherwise the lookup fails
                // before any device work.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Must leave the device in sessionContext.Device; the next line throws a
                    // Closed PosControlException if it is still null. The device class name and
                    // the configured DeviceName choose which device.
                    base.OpenDeviceInSessionContext(sessionContext, "HardTotals", sessionContext.DeviceName);
                    Microsoft.PointOfService.HardTotals device = ConcretizationDevice(sessionContext.Device);
                    // Opened on the session's worker thread, like every later call on this device.
                    device.Open();
                    // Only these two device events are hooked; DisposeDevice removes exactly these
                    // two handlers, so any handler added here must also be removed there.
                    device.DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
                    device.StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
                    //
                    // if you need check device type or version, or other intialize, use device instance to do it here
                    //
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.CloseDevice
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        public virtual void CloseDevice(string ConsumerID)
        {
            try
            {
                // The session stays open after this call; only its device is released, and
                // OpenDevice can be called again.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // DisposeDevice returns at once when no device is set, so a second CloseDevice
                    // finds Device null and does nothing.
                    DisposeDevice(sessionContext);
                    //
                    // if you need to do cleaning up for device, use device instance to do it here
                    //
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.CloseSession
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        public virtual void CloseSession(string ConsumerID)
        {
            try
            {
                // The context is taken before closing so its resources can be released while it is
                // still registered.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Closes the device if still open and the session's base resources before the
                // context is removed, so nothing stays attached to a context that can no longer be
                // looked up.
                CloseSessionResources(sessionContext);
                //
                // if you need clean up session, use sessionContext instance to do it here
                //
                RemoveSessionContext(ConsumerID);
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.BeginTrans
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        public virtual void BeginTrans(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Starts a device transaction; later changes stay pending until CommitTrans or
                    // Rollback on this session.
                    ConcretizationDevice(sessionContext.Device).BeginTrans();
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.ClaimFile
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="Handle">handle for HardTotals.ClaimFile</param>
        /// <param name="Timeout">timeout for HardTotals.ClaimFile</param>
        public virtual void ClaimFile(string ConsumerID, Int32 Handle, Int32 Timeout)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Handle and Timeout pass unchanged; a file claim is separate from the device
                    // Claim further below.
                    ConcretizationDevice(sessionContext.Device).ClaimFile(Handle, Timeout);
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.CommitTrans
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        public virtual void CommitTrans(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Ends the transaction begun by BeginTrans, with the device deciding how
                    // pending changes are applied.
                    ConcretizationDevice(sessionContext.Device).CommitTrans();
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.Create
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="FileName">file name for HardTotals.Create</param>
        /// <param name="Size">size for HardTotals.Create</param>
        /// <param name="ErrorDetection">error detection for HardTotals.Create</param>
        /// <returns>corrensponding HardTotals.Create value</returns>
        public virtual Int32 Create(string ConsumerID, String FileName, Int32 Size, Boolean ErrorDetection)
        {
            try
            {
                // Holds the new file's handle; 0 is returned only if the delegate did not assign
                // one.
                int result = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Resolved on the calling thread before ExecuteOnWorkerThread, so a session
                // without a device fails with Closed before the worker is involved.
                Microsoft.PointOfService.HardTotals device = ConcretizationDevice(sessionContext.Device);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // FileName, Size and ErrorDetection are passed to the device unchanged; the
                    // returned handle identifies the file in Read, Write and the other
                    // handle-based calls.
                    result = device.Create(FileName, Size, ErrorDetection);
                });
                return result;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.Delete
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="FileName">file name for HardTotals.Delete</param>
        public virtual void Delete(string ConsumerID, String FileName)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Deletes by name, not by handle; the name is passed unchanged.
                    ConcretizationDevice(sessionContext.Device).Delete(FileName);
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.Find
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="FileName">file name for HardTotals.Find</param>
        public virtual UnifiedPOS.HardTotals.V1_3.TotalsFileInfo Find(string ConsumerID, String FileName)
        {
            try
            {
                // Created before the worker call so the delegate can fill it; an unassigned result
                // keeps the type's defaults.
                var result = new UnifiedPOS.HardTotals.V1_3.TotalsFileInfo();
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Only Handle and Size are copied from the device's answer into the WSPOS
                    // TotalsFileInfo.
                    var value = ConcretizationDevice(sessionContext.Device).Find(FileName);
                    result.Handle = value.Handle;
                    result.Size = value.Size;
                });
                return result;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.FindByIndex
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="Index">index for HardTotals.FindByIndex</param>
        public virtual String FindByIndex(string ConsumerID, Int32 Index)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Index is passed unchanged; the device returns the name of the file at that
                    // position.
                    value = ConcretizationDevice(sessionContext.Device).FindByIndex(Index);
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.Read
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="Handle">handle for HardTotals.Read</param>
        /// <param name="Offset">offset for HardTotals.Read</param>
        /// <param name="Count">count for HardTotals.Read</param>
        /// <returns>corrensponding HardTotals.Read value</returns>
        public virtual Byte[] Read(string ConsumerID, Int32 Handle, Int32 Offset, Int32 Count)
        {
            try
            {
                // null only if the delegate did not run; otherwise the converted bytes.
                byte[] value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Reads Count bytes from Offset in the file behind Handle, all three passed as
                    // the client sent them.
                    Byte[] deviceBytes = ConcretizationDevice(sessionContext.Device).Read(Handle, Offset, Count);
                    // The raw device bytes are converted for the wire according to the session's
                    // legacy flag and code-page setting, the reverse of the conversion in Write.
                    value = ConvertDeviceBytesToWSPOSBytes(sessionContext.IsLegacySO, sessionContext.CodePageConversion, deviceBytes);
                });
                return value;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.RecalculateValidationData
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="Handle">handle for HardTotals.RecalculateValidationData</param>
        public virtual void RecalculateValidationData(string ConsumerID, Int32 Handle)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Handle is passed unchanged; ValidateData below checks against the validation
                    // data computed here.
                    ConcretizationDevice(sessionContext.Device).RecalculateValidationData(Handle);
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.ReleaseFile
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="Handle">handle for HardTotals.ReleaseFile</param>
        public virtual void ReleaseFile(string ConsumerID, Int32 Handle)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Releases the file claim taken by ClaimFile for the same handle.
                    ConcretizationDevice(sessionContext.Device).ReleaseFile(Handle);
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.Rename
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="Handle">handle for HardTotals.Rename</param>
        /// <param name="NewName">new name for HardTotals.Rename</param>
        public virtual void Rename(string ConsumerID, Int32 Handle, String NewName)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Renames the file behind Handle; NewName is passed unchanged.
                    ConcretizationDevice(sessionContext.Device).Rename(Handle, NewName);
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.Rollback
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        public virtual void Rollback(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Discards the changes made since BeginTrans, as the device implements it.
                    ConcretizationDevice(sessionContext.Device).Rollback();
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.SetAll
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="Handle">handle for HardTotals.SetAll</param>
        /// <param name="TargetValue">target value for HardTotals.SetAll</param>
        public virtual void SetAll(string ConsumerID, Int32 Handle, SByte TargetValue)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The SByte to Byte cast is unchecked in the default context, so -1 arrives as
                    // 255 and -128 as 128, while values from 0 to 127 are unchanged.
                    ConcretizationDevice(sessionContext.Device).SetAll(Handle, (Byte) TargetValue);
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.ValidateData
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="Handle">handle for HardTotals.ValidateData</param>
        public virtual void ValidateData(string ConsumerID, Int32 Handle)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Handle is passed unchanged; a mismatch is reported by the device as a
                    // PosControlException and mapped like any other.
                    ConcretizationDevice(sessionContext.Device).ValidateData(Handle);
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.Write
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="Handle">handle for HardTotals.Write</param>
        /// <param name="Data">data for HardTotals.Write</param>
        /// <param name="Offset">offset for HardTotals.Write</param>
        /// <param name="Count">count for HardTotals.Write</param>
        public virtual void Write(string ConsumerID, Int32 Handle, Byte[] Data, Int32 Offset, Int32 Count)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The client's bytes are converted to the device's form first, under the same
                    // session settings Read uses.
                    Byte[] v = ConvertWSPOSBytesToDeviceBytes(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data);
                    // Offset and Count are passed on exactly as the client sent them, together
                    // with the converted array.
                    ConcretizationDevice(sessionContext.Device).Write(Handle, v, Offset, Count);
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.CheckHealth
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="Level">level for HardTotals.CheckHealth</param>
        public virtual void CheckHealth(string ConsumerID, UnifiedPOS.HardTotals.V1_3.HealthCheckLevel Level)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Level goes through Convert; only Internal, External and Interactive have
                    // entries, so any other value throws KeyNotFoundException, which the general
                    // catch rethrows without mapping.
                    ConcretizationDevice(sessionContext.Device).CheckHealth(
                        (Microsoft.PointOfService.HealthCheckLevel)Convert[Level]
                    );
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.Claim
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="Timeout">timeout for HardTotals.Claim</param>
        public virtual void Claim(string ConsumerID, Int32 Timeout)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Claims the whole device for this session; GetEncryptedClaimedConsumerID
                    // later finds this session through the Claimed property.
                    ConcretizationDevice(sessionContext.Device).Claim(Timeout);
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.DirectIO
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="Command">command for HardTotals.DirectIO</param>
        /// <param name="Data">data for HardTotals.DirectIO</param>
        /// <param name="Obj">object for HardTotals.DirectIO</param>
        /// <returns>corrensponding HardTotals.DirectIO value</returns>
        public virtual UnifiedPOS.HardTotals.V1_3.DirectIOData DirectIO(string ConsumerID, Int32 Command, Int32 Data, Object Obj)
        {
            try
            {
                // Starts as an empty DirectIOData and is replaced by the device's result inside
                // the delegate.
                Microsoft.PointOfService.DirectIOData value = new Microsoft.PointOfService.DirectIOData();
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Obj must arrive as a string; anything else throws InvalidCastException,
                    // which the general catch logs and rethrows.
                    string clientString = (string)Obj;
                    // Converts the client's ARTS binary text into the device's string form, using
                    // the session's legacy flag and code page.
                    string deviceString = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, clientString);
                    // Command and Data pass unchanged; only the object argument needed conversion.
                    value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, deviceString);
                });
                // The device's Object must also be a string; it runs the reverse conversion, while
                // Data is returned unchanged.
                return new UnifiedPOS.HardTotals.V1_3.DirectIOData(){Data = value.Data, Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object)};
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.Release
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        public virtual void Release(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The client's FreezeEvents value is saved so the finally can put it back
                    // whatever Release does.
                    bool freezeEvents = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                    // Freezing before the wait stops new event deliveries while handlers already
                    // running are allowed to finish.
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
                    // Release does not start until the event handlers of this session have
                    // returned.
                    WaitForEventHandlerReturned(sessionContext);
                    try
                    {
                        // Inside the try so a failing Release still restores FreezeEvents in the
                        // finally.
                        ConcretizationDevice(sessionContext.Device).Release();
                        // Runs only if the device Release succeeded; an exception skips it but
                        // still reaches the finally.
                        DeleteAsyncTemporaryFiles(sessionContext);
                    }
                    finally
                    {
                        // Restores the saved value even when Release throws; e.g. a client that
                        // had FreezeEvents false gets false back.
                        ConcretizationDevice(sessionContext.Device).FreezeEvents = freezeEvents;
                    }
                }); 
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.ResetStatistics
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="StatisticsBuffer">statistics buffer for HardTotals.ResetStatistics</param>
        public virtual void ResetStatistics(string ConsumerID, UnifiedPOS.HardTotals.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Fetched once on the worker thread and reused by whichever reset the name
                    // list selects.
                    var device = ConcretizationDevice(sessionContext.Device);

                    // Only names are taken from the WSPOS list; a null StatisticsBuffer makes the
                    // foreach throw NullReferenceException, which the general catch rethrows.
                    var statisticNames = new List<string>();
                    foreach (var s in StatisticsBuffer)
                    {
                        statisticNames.Add(s.Name);
                    }

                    // The name count picks the overload: none resets everything, one may be a
                    // category selector or a single statistic, and two or more go to the array
                    // overload.
                    switch (statisticNames.Count)
                    {
                        case 0:
                            // An empty list means reset every statistic the device keeps.
                            device.ResetStatistics();
                            break;
                        case 1:
                            // A single name is matched against the category selectors before being
                            // treated as a statistic name.
                            var name = statisticNames[0];
                            switch (name)
                            {
                                case "":
                                    device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.All);
                                    break;
                                // Example: one entry named M_ resets only the manufacturer
                                // statistics, and U_ only the UnifiedPOS ones; a longer name such
                                // as U_HoursPoweredCount matches neither case.
                                case "M_":
                                    device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Upos);
                                    break;
                                default:
                                    // Any other single name resets just that statistic, e.g.
                                    // U_HoursPoweredCount.
                                    device.ResetStatistic(name);
                                    break;
                            }
                            break;
                        default:
                            // Example: names A and B arrive as a two-element array in the order
                            // the client listed them; category selectors are not interpreted in
                            // this case.
                            device.ResetStatistics(statisticNames.ToArray());
                            break;
                    }
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.RetrieveStatistics
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="StatisticsBuffer">statistics buffer for HardTotals.RetrieveStatistics</param>
        public virtual String RetrieveStatistics(string ConsumerID, UnifiedPOS.HardTotals.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                // Holds the device's statistics text; null only if the delegate did not run.
                string res = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    var device = ConcretizationDevice(sessionContext.Device);

                    var statisticNames = new List<string>();
                    foreach (var s in StatisticsBuffer)
                    {
                        statisticNames.Add(s.Name);
                    }

                    // Dispatch matches ResetStatistics, with each branch returning the device's
                    // text instead of resetting.
                    switch (statisticNames.Count)
                    {
                        case 0:
                            // An empty list retrieves every statistic.
                            res = device.RetrieveStatistics();
                            break;
                        case 1:
                            var name = statisticNames[0];
                            switch (name)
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
                                    // Any other single name, e.g. U_HoursPoweredCount, retrieves
                                    // just that statistic through RetrieveStatistic.
                                    res = device.RetrieveStatistic(name);
                                    break;
                            }
                            break;
                        default:
                            // Several names are retrieved together in one call, in the client's
                            // order.
                            res = device.RetrieveStatistics(statisticNames.ToArray());
                            break;
                    }
                });
                return res;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.UpdateStatistics
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="StatisticsBuffer">statistics buffer for HardTotals.UpdateStatistics</param>
        public virtual void UpdateStatistics(string ConsumerID, UnifiedPOS.HardTotals.V1_3.StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    Microsoft.PointOfService.HardTotals device = ConcretizationDevice(sessionContext.Device);

                    // Each WSPOS entry becomes a Microsoft Statistic with the same Name and Value;
                    // the client's order is kept.
                    var statistics = new List<Microsoft.PointOfService.Statistic>();
                    foreach (var s in StatisticsBuffer)
                    {
                        statistics.Add(new Microsoft.PointOfService.Statistic(s.Name, s.Value));
                    }

                    switch (statistics.Count)
                    {
                        case 0:
                            // With no entries the array overload is called with an empty array;
                            // unlike reset and retrieve there is no parameterless form here.
                            device.UpdateStatistics(statistics.ToArray());
                            break;
                        case 1:
                            // A single entry may be a category selector, in which case its Value
                            // is applied to that whole category.
                            var statistic = statistics[0];
                            switch (statistic.Name)
                            {
                                case "":
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.All, statistic.Value);
                                    break;
                                case "M_":
                                    // Example: one entry named M_ applies its Value to the
                                    // manufacturer category.
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer, statistic.Value);
                                    break;
                                case "U_":
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Upos, statistic.Value);
                                    break;
                                default:
                                    // Any other single entry updates one named statistic with its
                                    // Value.
                                    device.UpdateStatistic(statistic.Name, statistic.Value);
                                    break;
                            }
                            break;
                        default:
                            // Two or more entries are sent together; selectors inside a longer
                            // list are not interpreted.
                            device.UpdateStatistics(statistics.ToArray());
                            break;
                    }
                });
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for Common.CompareFirmwareVersion
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="FirmwareFileName">firmware file name for Common.CompareFirmwareVersion</param>
        /// <returns>corrensponding Common.CompareFirmwareVersion value</returns>
        public virtual UnifiedPOS.HardTotals.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, String FirmwareFileName)
        {
            try
            {
                // Stays Unknown if the helper never invokes the callback.
                UnifiedPOS.HardTotals.V1_3.CompareFirmwareResult result = UnifiedPOS.HardTotals.V1_3.CompareFirmwareResult.Unknown;
                // The helper calls the delegate with a file path derived from FirmwareFileName,
                // and the device is handed that path rather than FirmwareFileName itself; the flag
                // is true here and false in UpdateFirmware.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(
                    FirmwareFileName,
                    true,
                    delegate(string tempFileName)
                    {
                        // The session is looked up inside the callback, so an unknown ConsumerID
                        // is noticed only after the helper has produced the path.
                        ISessionContext sessionContext = GetSessionContext(ConsumerID);
                        sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                        {
                            // Recorded before the device call, so the path is listed on the
                            // session even if CompareFirmwareVersion throws.
                            sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                            // All five comparison results, Same, Newer, Older, Different and
                            // Unknown, have entries, so the device's answer maps one to one.
                            result = (UnifiedPOS.HardTotals.V1_3.CompareFirmwareResult)Convert[ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)];
                        });
                    }
                );
                return result;
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for Common.UpdateFirmware
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="FirmwareFileName">firmware file name for Common.UpdateFirmware</param>
        public virtual void UpdateFirmware(string ConsumerID, String FirmwareFileName)
        {
            try
            {
                // Same flow as CompareFirmwareVersion but with false as the helper's flag and no
                // result to return.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(
                    FirmwareFileName,
                    false,
                    delegate(string tempFileName)
                    {
                        ISessionContext sessionContext = GetSessionContext(ConsumerID);
                        sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                        {
                            // Listed on the session before the update starts, whatever the
                            // update's outcome.
                            sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                            // The update itself runs on the session's worker thread with the path
                            // from the helper.
                            ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
                        });
                    }
            );
            } 
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for Common.WSPOSVersion
        /// </summary>
        /// <returns>corrensponding Common.WSPOSVersion value</returns>
        public virtual UnifiedPOS.HardTotals.V1_3.UposVersion GetWSPOSVersion()
        {
            // Needs no session: the value comes from the constructor and is the same for every
            // caller.
            return _wsposVersion;
        }

        protected override void SessionContext_ServiceDataEvent(Object sender, Microsoft.PointOfService.DataEventArgs e)
        {
            try
            {
                // sender is the session context that raised the event; the next line assumes the
                // cast succeeded.
                ISessionContext sessionContext = sender as ISessionContext;
                // The flag stays true for the whole handler, including any wait, and the finally
                // clears it.
                sessionContext.UPOSEventHandlingOnGoing = true;
                // A stored callback port means push mode; without one the event is parked for
                // PollForUPOSEvent.
                if (sessionContext.ConsumerEventPort != null)
                {
                    ThreadStart eventJob = delegate()
                    {
                        var cep = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool isRetry = false;
                        do
                        {
                            try
                            {
                                return;
                            }
                            catch(Exception eNw)
                            {
                                if (eNw is TimeoutException || eNw is System.ServiceModel.EndpointNotFoundException)
                                {
                                    isRetry = true;
                                    if(sessionContext.IsClosed)
                                    {
                                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                    Thread.Sleep(1000);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (isRetry);
                    };

                    Thread th = new Thread(eventJob);
                    th.Start();
                    th.Join();
                }
                else
                {
                    // Polling hand-off: the args are parked on the context, DeviceEventHappened
                    // wakes a waiting PollForUPOSEvent, and this handler then blocks until
                    // SetEventResponse or EventResponseTimeout.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // The wait result is ignored; the handler returns either way and e is left as
                    // it was.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }            
            }
            catch (ObjectDisposedException oe)
            {
                // Logged only; like any other exception here it never reaches whoever raised the
                // event.
                LogWriteLineException(MethodBase.GetCurrentMethod(), oe);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                // sender is cast again because the try block's local is out of scope in the
                // finally.
                ISessionContext sc = sender as ISessionContext;
                sc.UPOSEventHandlingOnGoing = false;
            }
        }

        protected override void SessionContext_ServiceDirectIOEvent(Object sender, Microsoft.PointOfService.DirectIOEventArgs e)
        {
            try
            {
                // The context raising the event is the sender; its ConsumerEventPort decides
                // between push mode and the polling hand-off.
                ISessionContext sessionContext = sender as ISessionContext;
                // Stays true through the callback or the wait for SetEventResponse, and is cleared
                // in the finally even when an exception was logged.
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    // The retry loop lives in a delegate so it can run on its own thread below.
                    ThreadStart eventJob = delegate()
                    {
                        // The stored port is narrowed to the HardTotals event contract before
                        // calling it.
                        var cep = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool isRetry = false;
                        do
                        {
                            try
                            {
                                // The device's Object must be a string; it is converted to the
                                // ARTS binary text form before sending, and the reply is converted
                                // back the same way.
                                string dataObj = (string)e.Object;
                                string dataObject = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, dataObj);
                                // Calls the client's DirectIOEvent with the ConsumerID, the
                                // device's ToString text as source, and the event's id, time
                                // stamp, number, data and converted object.
                                UnifiedPOS.HardTotalsEvents.V1_3.DirectIOData res = cep.DirectIOEvent(
                                    sessionContext.ConsumerID,
                                    sessionContext.Device.ToString(),
                                    e.EventId,
                                    e.TimeStamp,
                                    e.EventNumber,
                                    e.Data,
                                    dataObject
                                );
                                // Writing the reply into the event args is how the client's Data
                                // and Obj go back to the device.
                                e.Data = res.Data;
                                e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)res.Obj);
                                return;
                            }
                            catch (Exception eNw)
                            {
                                // Only a timeout or an unreachable endpoint is retried, once a
                                // second, for as long as the session stays open; any other
                                // exception ends delivery without a log line here. Three timeouts
                                // in a row cost about three seconds.
                                if (eNw is TimeoutException || eNw is System.ServiceModel.EndpointNotFoundException)
                                {
                                    isRetry = true;
                                    // A closed session ends the retries, so a vanished client does
                                    // not keep the handler looping.
                                    if(sessionContext.IsClosed)
                                    {
                                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                    Thread.Sleep(1000);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (isRetry);
                    };

                    // The callback runs on a fresh thread, but Join blocks until it finishes, so
                    // this handler returns only after the client answered or delivery was given
                    // up.
                    Thread th = new Thread(eventJob);
                    th.Start();
                    th.Join();
                }
                else
                {
                    // Polling hand-off: the args are parked for PollForUPOSEvent and a waiting
                    // poll is woken.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // On a timeout e keeps the device's own Data and Object.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // SetEventResponse stored a UnifiedPOS DirectIOData here before
                        // signalling; its Data is copied and its Obj converted back to the
                        // device's string form.
                        var directIODataCommon = sessionContext.DeviceEventResponse as UnifiedPOS.HardTotals.V1_3.DirectIOData;
                        e.Data = directIODataCommon.Data;
                        e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)directIODataCommon.Obj);
                    }
                }
            }
            catch (ObjectDisposedException oe)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), oe);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sc = sender as ISessionContext;
                sc.UPOSEventHandlingOnGoing = false;
            }
        }

        protected override void SessionContext_ServiceErrorEvent(Object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                // Marked for the duration of the handler, as in the other event handlers.
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    ThreadStart eventJob = delegate()
                    {
                        var cep = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool isRetry = false;
                        do
                        {
                            try
                            {
                                return;
                            }
                            catch (Exception eNw)
                            {
                                if (eNw is TimeoutException || eNw is System.ServiceModel.EndpointNotFoundException)
                                {
                                    isRetry = true;
                                    if(sessionContext.IsClosed)
                                    {
                                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                        break;
                                    }
                                    LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                    Thread.Sleep(1000);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (isRetry);
                    };
                    Thread th = new Thread(eventJob);
                    th.Start();
                    th.Join();
                }
                else
                {
                    // Polling hand-off as in the other handlers: the error args wait in
                    // DeviceEventArgs for PollForUPOSEvent.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // A timely response leaves e.ErrorResponse as the device set it; only the
                    // timeout path below changes it.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                    }
                    else
                    {
                        // co-process handler has default return, when interval of event is necessary
                        // if client not call a PollForUPOSEvent in the interval, it responses clear
                        e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                    }
                }
            }
            catch (ObjectDisposedException oe)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), oe);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sc = sender as ISessionContext;
                sc.UPOSEventHandlingOnGoing = false;
            }
        }

        protected override void SessionContext_ServiceOutputCompleteEvent(Object sender, Microsoft.PointOfService.OutputCompleteEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                // Marked for the duration of the handler, cleared in the finally.
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    ThreadStart eventJob = delegate()
                    {
                        var cep = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool isRetry = false;
                        do
                        {
                            try
                            {
                                return;
                            }
                            catch (Exception eNw)
                            {
                                if (eNw is TimeoutException || eNw is System.ServiceModel.EndpointNotFoundException)
                                {
                                    isRetry = true;
                                    if(sessionContext.IsClosed)
                                    {
                                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                    Thread.Sleep(1000);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (isRetry);
                    };
                    Thread th = new Thread(eventJob);
                    th.Start();
                    th.Join();
                }
                else
                {
                    // Polling hand-off: parked and signalled like the other events.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // Waits for SetEventResponse or EventResponseTimeout; nothing in e is changed
                    // either way.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }            
            }
            catch (ObjectDisposedException oe)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), oe);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sc = sender as ISessionContext;
                sc.UPOSEventHandlingOnGoing = false;
            }
        }

        protected override void SessionContext_ServiceStatusUpdateEvent(Object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                // Set before either delivery path starts, so it also covers the client callback
                // thread's run time.
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    ThreadStart eventJob = delegate()
                    {
                        var cep = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool isRetry = false;
                        do
                        {
                            try
                            {
                                // Sends ConsumerID, the device's ToString text as source, EventId,
                                // TimeStamp and Status; a status update carries nothing back.
                                cep.StatusUpdateEvent(
                                    sessionContext.ConsumerID,
                                    sessionContext.Device.ToString(),
                                    e.EventId,
                                    e.TimeStamp,
                                    e.Status
                                );
                                // A successful send ends the loop at once.
                                return;
                            }
                            catch (Exception eNw)
                            {
                                // Timeouts and unreachable endpoints are retried every second
                                // until the call succeeds or the session closes.
                                if (eNw is TimeoutException || eNw is System.ServiceModel.EndpointNotFoundException)
                                {
                                    isRetry = true;
                                    if(sessionContext.IsClosed)
                                    {
                                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                    Thread.Sleep(1000);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (isRetry);
                    };
                    // Join keeps the device's status update waiting until the client was notified
                    // or delivery gave up.
                    Thread th = new Thread(eventJob);
                    th.Start();
                    th.Join();
                }
                else
                {
                    // Polling hand-off: the status args wait for PollForUPOSEvent to turn them
                    // into a StatusUpdateEvent.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // Waits for the client's acknowledgement through SetEventResponse, or
                    // EventResponseTimeout, before letting the event return; e is not changed
                    // either way.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }            
            }
            catch (ObjectDisposedException oe)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), oe);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sc = sender as ISessionContext;
                sc.UPOSEventHandlingOnGoing = false;
            }
        }

        protected override void SessionContext_ServiceTransitionEvent(Object sender, Microsoft.PointOfService.TransitionEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                // Marked for the duration of the handler, cleared in the finally.
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    ThreadStart eventJob = delegate()
                    {
                        var cep = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool isRetry = false;
                        do
                        {
                            try
                            {
                                return;
                            }
                            catch (Exception eNw)
                            {
                                if (eNw is TimeoutException || eNw is System.ServiceModel.EndpointNotFoundException)
                                {
                                    isRetry = true;
                                    if(sessionContext.IsClosed)
                                    {
                                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    LogWriteLineMessage(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                    Thread.Sleep(1000);
                                }
                                else
                                {
                                    break;
                                }
                            }
                        } while (isRetry);
                    };
                    Thread th = new Thread(eventJob);
                    th.Start();
                    th.Join();
                }
                else
                {
                    // Parked and signalled like the other events.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // Returns after a response or EventResponseTimeout, whichever comes first; the
                    // wait result is not used.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }            
            }
            catch (ObjectDisposedException oe)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), oe);
            }
            catch (Exception ex)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                ISessionContext sc = sender as ISessionContext;
                sc.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.PollForUPOSEvent
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <returns>UPOS event</returns>
        public virtual UnifiedPOS.HardTotals.V1_3.HardTotalsEvent PollForUPOSEvent(string ConsumerID)
        {
            // Declared before the try so the catch below can reach the session's state.
            ISessionContext sessionContext = null;

            IEventWait[] waitObj;
            // Declared outside the inner try so its finally can read which wait outcome occurred.
            int waitResult;

            try
            {
                sessionContext = GetSessionContext(ConsumerID);
                //
                // for bidirection
                //
                if (sessionContext.ConsumerEventPort != null)
                {
                    // A session with a callback port gets events pushed, so polling is refused
                    // with Illegal; the fault passes through the general catch below, which logs
                    // and rethrows it.
                    throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                        new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = UnifiedPOS.HardTotals.V1_3.ErrorCode.Illegal},
                        "bi-direction mode.",
                        new FaultCode("Server")
                    );
                }
                // The lock makes concurrent polls on one session take turns: a newer poll tells
                // the running one to give up and waits up to EventPollingTimeout for it to finish,
                // while any further caller waits on the lock.
                lock(sessionContext)
                {  
                    if (sessionContext.IsPollingNow)
                    {
                        sessionContext.OtherPollForUPOSEventCalled.Signal();
                        sessionContext.PreviousPollForUPOSEventEnded.Wait(sessionContext.EventPollingTimeout);                        
                    }
                }
                // Set outside the lock; from here a later poll knows to interrupt this one.
                sessionContext.IsPollingNow = true;

                // Index order matters: the code below treats result 0 as a device event and 1 as
                // an interruption by a newer poll.
                waitObj = new IEventWait[]{sessionContext.DeviceEventHappened, sessionContext.OtherPollForUPOSEventCalled};
                // Waits up to EventPollingTimeout; the handler that signals DeviceEventHappened
                // has stored its args beforehand.
                waitResult = sessionContext.DeviceEventHappened.WaitForAny(waitObj, sessionContext.EventPollingTimeout);
                try
                {
                    if (waitResult != 0)
                    {
                        // timeout or other PollForUPOSEvent caller called
                        LogWriteLineMessage(MethodBase.GetCurrentMethod(), "PollForUPOSEvent aborted by timeout or other PollForUPOSEvent call.");
                        // A null event tells the client nothing arrived within EventPollingTimeout
                        // or a newer poll took over.
                        return null;
                    }
                    // The concrete args type stored by the handler picks which WSPOS event member
                    // gets filled.
                    if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DirectIOEventArgs)
                    {
                        var deviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
                        var polledEvent = new UnifiedPOS.HardTotals.V1_3.HardTotalsEvent();
                        polledEvent.DirectIOEvent = new UnifiedPOS.HardTotals.V1_3.DirectIOEvent();
                        // Source is the device object's ToString text, the same value the
                        // push-mode handlers send.
                        polledEvent.DirectIOEvent.Source = sessionContext.Device.ToString();
                        polledEvent.DirectIOEvent.EventID = deviceEvent.EventId;
                        polledEvent.DirectIOEvent.TimeStamp = deviceEvent.TimeStamp;
                        polledEvent.DirectIOEvent.EventNumber = deviceEvent.EventNumber;
                        polledEvent.DirectIOEvent.Data = deviceEvent.Data;
                        // Obj is converted from the device's string to the ARTS binary form used
                        // on the wire, under the session's legacy flag and code page.
                        polledEvent.DirectIOEvent.Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)deviceEvent.Object);
                        return polledEvent;
                    }
                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DataEventArgs)
                    {
                        var deviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DataEventArgs;
                        var polledEvent = new UnifiedPOS.HardTotals.V1_3.HardTotalsEvent();
                        return polledEvent;
                    }
                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.DeviceErrorEventArgs)
                    {
                        var deviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DeviceErrorEventArgs;
                        var polledEvent = new UnifiedPOS.HardTotals.V1_3.HardTotalsEvent();
                        return polledEvent;
                    }
                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.OutputCompleteEventArgs)
                    {
                        var deviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.OutputCompleteEventArgs;
                        var polledEvent = new UnifiedPOS.HardTotals.V1_3.HardTotalsEvent();
                        return polledEvent;
                    }
                    else if (sessionContext.DeviceEventArgs is Microsoft.PointOfService.StatusUpdateEventArgs)
                    {
                        var deviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
                        var polledEvent = new UnifiedPOS.HardTotals.V1_3.HardTotalsEvent();
                        //
                        // Q. what is device information of DeviceObject in StatusUpdateEvent?
                        // A. ? UnifiedPOS Forum prefer device name, like 2" Rw Only Smart card reader.
                        //    ? WSPOS uses a information acquired with an intetrface, it is fixed. like a device information element of profile.
                        //
                        polledEvent.StatusUpdateEvent = new UnifiedPOS.HardTotals.V1_3.StatusUpdateEvent();
                        // Fields are copied one to one; Status keeps the device's integer code.
                        polledEvent.StatusUpdateEvent.Source = sessionContext.Device.ToString();
                        polledEvent.StatusUpdateEvent.EventID = deviceEvent.EventId;
                        polledEvent.StatusUpdateEvent.TimeStamp = deviceEvent.TimeStamp;
                        polledEvent.StatusUpdateEvent.Status = deviceEvent.Status;
                        return polledEvent;
                    }
                    else
                    {
                        // Reached for args types no branch names, for example TransitionEventArgs
                        // parked by SessionContext_ServiceTransitionEvent, which end in a Failure
                        // fault.
                        throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                            new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = UnifiedPOS.HardTotals.V1_3.ErrorCode.Failure},
                            "Invalid Device Event type.",
                            new FaultCode("Server")
                        );
                    }
                }
                finally
                {
                    // Cleared whatever the outcome, so the next poll does not try to interrupt a
                    // finished one.
                    sessionContext.IsPollingNow = false;
                    // Only an interrupted poll signals, releasing the newer poll waiting inside
                    // the lock above; a poll that got an event or timed out leaves the signal
                    // alone.
                    if (waitResult == 1)
                    {
                        // only when other PollForUPOSEvent called is broken
                        sessionContext.PreviousPollForUPOSEventEnded.Signal();
                    }
                }
            } 
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for HardTotals.SetEventResponse
        /// </summary>
        /// <param name="ConsumerID">ConsumerID to distinguish each client application</param>
        /// <param name="Response">response object for HardTotals.SetEventResponse</param>
        public virtual void SetEventResponse(string ConsumerID, UnifiedPOS.HardTotals.V1_3.HardTotalsEventResponse Response)
        {
            try
            {
                // Responses are matched against the event currently parked on this session by a
                // handler.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                //
                // for bi-direction
                //
                if (sessionContext.ConsumerEventPort != null)
                {
                    // Push-mode sessions answer events through the callback's return value, so
                    // this call is refused with Illegal.
                    throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                        new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = UnifiedPOS.HardTotals.V1_3.ErrorCode.Illegal},
                        "bi-direction mode.",
                        new FaultCode("Server")
                    );
                }
                // One response member is honoured, DirectIO first; it must match the kind and
                // EventID of the parked event, otherwise an Illegal fault is thrown and no signal
                // is sent, so the waiting handler runs into its timeout.
                if (Response.DirectIOEventResponse != null)
                {
                    var deviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.DirectIOEventArgs;
                    if (deviceEvent == null)
                    {
                        throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                            new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = UnifiedPOS.HardTotals.V1_3.ErrorCode.Illegal},
                            "Invalid Operation.",
                            new FaultCode("Server")
                        );
                    }
                    // Example: answering DirectIO event 7 while the parked DirectIO event is 8
                    // fails with Invalid EventID.
                    if (Response.DirectIOEventResponse.EventID != deviceEvent.EventId)
                    {
                        throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                            new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = UnifiedPOS.HardTotals.V1_3.ErrorCode.Illegal},
                            "Invalid EventID.",
                            new FaultCode("Server")
                        );
                    }
                    // Stored before the signal below, so SessionContext_ServiceDirectIOEvent reads
                    // this data once its wait ends.
                    sessionContext.DeviceEventResponse = Response.DirectIOEventResponse.DirectIOData;
                }
                else if (Response.StatusUpdateEventResponse != null)
                {
                    var deviceEvent = sessionContext.DeviceEventArgs as Microsoft.PointOfService.StatusUpdateEventArgs;
                    if (deviceEvent == null)
                    {
                        throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                            new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = UnifiedPOS.HardTotals.V1_3.ErrorCode.Illegal},
                            "Invalid Operation.",
                            new FaultCode("Server")
                        );
                    }
                    // A matching StatusUpdate response stores nothing; it only releases the
                    // waiting handler.
                    if (Response.StatusUpdateEventResponse.EventID != deviceEvent.EventId)
                    {
                        throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                            new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = UnifiedPOS.HardTotals.V1_3.ErrorCode.Illegal},
                            "Invalid EventID.",
                            new FaultCode("Server")
                        );
                    }
                }
                else
                {
                    // A response carrying neither member is rejected with Illegal.
                    throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                        new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = UnifiedPOS.HardTotals.V1_3.ErrorCode.Illegal},
                        "Invalid EventResponse argument.",
                        new FaultCode("Server")
                    );
                }
                // Reached only after a valid response; wakes the handler waiting on
                // SetEventResponseCalled.
                sessionContext.SetEventResponseCalled.Signal();
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        public override void Dispose()
        {
            // This override adds no steps of its own to the base disposal.
            base.Dispose();
        }

        protected override void ValidateSessionID(string consumerID, bool throwWhenExistId)
        {
            // The ID is checked by IsValidSessionID first; a rejected ID gives an Illegal fault
            // before any existence check.
            if (!IsValidSessionID(consumerID))
            {
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = UnifiedPOS.HardTotals.V1_3.ErrorCode.Illegal},
                    "Invalid sessionID.",
                    new FaultCode("Server")
                );
            }

            // The flag selects the direction: true when the ID must be new, false when it must
            // already belong to an open session.
            if (throwWhenExistId)
            {
                // An ID already in the session table is rejected as duplicated.
                if (IsExistSession(consumerID))
                {
                    throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                        new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = UnifiedPOS.HardTotals.V1_3.ErrorCode.Illegal},
                        "Duplicated sessionID.",
                        new FaultCode("Server")
                    );
                }
            }
            else
            {
                // An ID with no session is rejected as not active; both cases use ErrorCode
                // Illegal.
                if (!IsExistSession(consumerID))
                {
                    throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                        new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = UnifiedPOS.HardTotals.V1_3.ErrorCode.Illegal},
                        "Not Active sessionID.",
                        new FaultCode("Server")
                    );
                }
            }
        }

        protected override void CloseSessionResources(ISessionContext sessionContext)
        {
            // The device is closed first, so its events are frozen and running handlers have
            // returned before the base tears down the session.
            DisposeDevice(sessionContext);

            // The base receives the handlers this class provides, with null in the first and last
            // positions.
            CloseSessionBase(
                sessionContext,
                null,
                SessionContext_ServiceDirectIOEvent,
                SessionContext_ServiceErrorEvent,
                SessionContext_ServiceOutputCompleteEvent,
                SessionContext_ServiceStatusUpdateEvent,
                null
            );
        }

        protected virtual void DisposeDevice(ISessionContext sessionContext)
        {
            // Nothing to do when no device was opened or it was already disposed; this early
            // return lets CloseDevice be followed by CloseSession.
            if (sessionContext.Device == null)
            {
                return;
            }
            Microsoft.PointOfService.HardTotals device = ConcretizationDevice(sessionContext.Device);

            // Only a device not yet in Closed state goes through the teardown below.
            if (device.State != Microsoft.PointOfService.ControlState.Closed)
            {
                // Freezing first keeps the device from starting new event deliveries, and the wait
                // below lets handlers already running finish before Close.
                device.FreezeEvents = true;
                // waiting device event handler
                WaitForEventHandlerReturned(sessionContext);

                // Close comes first; the two handlers added in OpenDevice are detached afterwards.
                device.Close();
                device.DirectIOEvent -= sessionContext.DeviceDirectIOEventHandler;
                device.StatusUpdateEvent -= sessionContext.DeviceStatusUpdateEventHandler;
                // Clearing Device makes every later operation on this session fail with a Closed
                // error through ConcretizationDevice, until OpenDevice runs again.
                sessionContext.Device = null;
                // Called with the session once its device is closed and cleared.
                DeleteAsyncTemporaryFiles(sessionContext);
            }
        }

        protected virtual Microsoft.PointOfService.HardTotals ConcretizationDevice(Microsoft.PointOfService.PosDevice device)
        {
            // The one place where a missing device turns into a PosControlException with
            // ErrorCode.Closed; each operation's catch maps it to the UnifiedPOS Closed fault.
            if (device == null)
            {
                throw new Microsoft.PointOfService.PosControlException("Closed", Microsoft.PointOfService.ErrorCode.Closed);
            }
            // as yields null for a device of another class, so the caller's next member access
            // throws NullReferenceException rather than a Closed error.
            return device as Microsoft.PointOfService.HardTotals;
        }

        protected virtual UnifiedPOS.HardTotalsEvents.V1_3.HardTotalsEvent ConcretizationConsumerEventPort(object deviceEvent)
        {
            // Returns null when the stored port is not a HardTotalsEvent channel; OpenSession only
            // passes channels of that type.
            return deviceEvent as UnifiedPOS.HardTotalsEvents.V1_3.HardTotalsEvent;
        }

        /// <summary>
        /// WSPOS method for GetBinaryConversion
        /// </summary>
        /// <param name="consumerID">ConsumerID to distinguish each client application</param>
        /// <returns>UnifiedPOSHardware.HardTotals.BinaryConversion</returns>
        public int GetBinaryConversion(string consumerID)
        {
            try
            {
                // 0 is also the answer for a non-legacy service object.
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(consumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Only a legacy service object exposes BinaryConversion through
                    // ILegacyControlObject; for any other device 0 is reported.
                    if (sessionContext.IsLegacySO)
                    {
                        // The enum is returned as its integer value.
                        value = (int)((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion;
                    }
                    else
                    {
                        value = 0;
                    }
                });
                return value;
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// WSPOS method for SetBinaryConversion
        /// </summary>
        /// <param name="consumerID">ConsumerID to distinguish each client application</param>
        /// <param name="binaryConversion">corrensponding binaryConversion value</param>
        public void SetBinaryConversion(string consumerID, int binaryConversion)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(consumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // For a non-legacy service object the value is dropped without error; the int
                    // to enum cast itself accepts any integer, leaving validation to the device.
                    if (sessionContext.IsLegacySO)
                    {
                        ((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion;
                    }
                });
            }
            catch (Microsoft.PointOfService.PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.HardTotals.V1_3.UposException>(
                    new UnifiedPOS.HardTotals.V1_3.UposException(){ErrorCode = (UnifiedPOS.HardTotals.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended},
                    e.Message
                );
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
    }
}
