using System;
using System.Reflection;
using System.ServiceModel;

using Microsoft.PointOfService;

using UnifiedPOS.CheckScanner.V1_3;

using TorteRo.Common;

using ErrorCode = UnifiedPOS.CheckScanner.V1_3.ErrorCode;
using DirectIOData = UnifiedPOS.CheckScanner.V1_3.DirectIOData;
using HealthCheckLevel = UnifiedPOS.CheckScanner.V1_3.HealthCheckLevel;
using CompareFirmwareResult = UnifiedPOS.CheckScanner.V1_3.CompareFirmwareResult;
using CheckImageClear = UnifiedPOS.CheckScanner.V1_3.CheckImageClear;
using CheckImageLocate = UnifiedPOS.CheckScanner.V1_3.CheckImageLocate;
using StatisticList = UnifiedPOS.CheckScanner.V1_3.StatisticList;
using UposException = UnifiedPOS.CheckScanner.V1_3.UposException;

#region Namespace definition
namespace TorteRo.CheckScanner
{
    public partial class CheckScannerServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.CheckScanner.V1_3.CheckScanner, IDisposable
    {
        #region Methods

        #region metChainDevice

        #region CloseDevice
        /// <summary>
        /// Runs the device close on the session's worker thread, so device work is serialized
        /// through that session's thread rather than the WCF request thread.
        /// </summary>
        public virtual void CloseDevice(string ConsumerID)
        {
            try
            {
                // The session is looked up on the calling thread, outside the worker delegate. A
                // lookup failure for an unknown ConsumerID goes straight to the catch blocks
                // below.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // The delegate captures sessionContext, so the worker closes the resources of
                    // the same session that was looked up here.
                    CloseDeviceResources(sessionContext);
                });
            }
            catch (PosControlException ex)
            {
                // GetCurrentMethod is evaluated inside the catch, so the log entry names this
                // service operation, not a helper.
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // Convert here is a member indexer of this class, not System.Convert. It maps the
                // POS for .NET error code to a value that is cast to the contract's ErrorCode.
                // ErrorCodeExtended and the message are passed through unchanged, so the client
                // gets a typed UposException fault with the device's own details.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                // This catch must stay after the PosControlException catch, because a general
                // Exception catch placed first would make the specific one unreachable and fail to
                // compile.
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // A bare throw rethrows with the original stack trace; throw ex would reset it.
                throw;
            }
        }
        #endregion CloseDevice

        #region CloseSession
        /// <summary>
        /// Ends a client session: frees its resources, then forgets its context. Unlike the device
        /// calls, it runs on the calling thread, not the worker thread.
        /// </summary>
        public virtual void CloseSession(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Resources are closed before the context is removed. If closing throws, the
                // removal below is skipped and the session stays registered, so a later call with
                // the same ConsumerID can still find it.
                CloseSessionResources(sessionContext);
                // Runs only after CloseSessionResources returned normally.
                RemoveSessionContext(ConsumerID);
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }

        }
        #endregion CloseSession

        #endregion metChainDevice
        #region metCheckScanner

        #region ClearInput
        /// <summary>
        /// Uses the same pattern as CloseDevice: look up the session, run on its worker thread, and
        /// translate PosControlException into a UposException fault.
        /// </summary>
        public virtual void ClearInput(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion ClearInput

        #region ClearInputProperties
        public virtual void ClearInputProperties(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion ClearInputProperties

        #region BeginInsertion
        /// <summary>
        /// Timeout is part of the contract signature; the shown body does not read it.
        /// </summary>
        public virtual void BeginInsertion(string ConsumerID, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion BeginInsertion

        #region BeginRemoval
        public virtual void BeginRemoval(string ConsumerID, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion BeginRemoval

        #region ClearImage
        public virtual void ClearImage(string ConsumerID, CheckImageClear By)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion ClearImage

        #region DefineCropArea
        /// <summary>
        /// The crop rectangle is given as origin X, Y and size CX, CY under the id CropAreaID.
        /// </summary>
        public virtual void DefineCropArea(string ConsumerID, int CropAreaID, int X, int Y, int CX, int CY)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion DefineCropArea

        #region EndInsertion
        public virtual void EndInsertion(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion EndInsertion

        #region EndRemoval
        public virtual void EndRemoval(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }

        }
        #endregion EndRemoval

        #region RetrieveImage
        public virtual void RetrieveImage(string ConsumerID, int CropAreaID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion RetrieveImage

        #region RetrieveMemory
        public virtual void RetrieveMemory(string ConsumerID, CheckImageLocate By)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion RetrieveMemory

        #region StoreImage
        public virtual void StoreImage(string ConsumerID, int CropAreaID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion StoreImage

        #endregion metCheckScanner

        #region metDevice Common
        #region CheckHealth
        /// <summary>
        /// Uses the same session lookup, worker-thread dispatch and fault translation as the other
        /// device operations.
        /// </summary>
        public virtual void CheckHealth(string ConsumerID, HealthCheckLevel Level)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion CheckHealth

        #region Claim
        /// <summary>
        /// Claim follows the same dispatch and fault pattern. Timeout is part of the contract
        /// signature.
        /// </summary>
        public virtual void Claim(string ConsumerID, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }

        }
        #endregion Claim

        #region DirectIO
        /// <summary>
        /// Returns the contract's DirectIOData, built from the POS for .NET DirectIOData that the
        /// worker produces.
        /// </summary>
        public virtual DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj)
        {
            try
            {
                // The fully qualified name is needed because the using alias at the top makes a
                // bare DirectIOData refer to the contract type.
                Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                });
                // The reply is built only after ExecuteOnWorkerThread returns, so whatever the
                // delegate stores in value is what reaches the caller. value.Object is cast to
                // string; a non-string object throws InvalidCastException, which is logged and
                // rethrown by the general catch, not turned into a UposException fault. The
                // session's IsLegacySO and CodePageConversion settings are passed to the
                // conversion with the string.
                return new DirectIOData()
                {
                Data = value.Data, Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object)
                };
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion DirectIO

        #region Release
        public virtual void Release(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion Release

        #region ResetStatistics
        public virtual void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion ResetStatistics

        #region RetrieveStatistics
        public virtual string RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                // res starts as null, and the caller receives null unless the worker delegate
                // assigns it.
                string res = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                });

                // Returned after the worker call, so any assignment made inside the delegate is
                // included.
                return res;
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion RetrieveStatistics

        #region UpdateStatistics
        public virtual void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion UpdateStatistics
        #endregion metDevice Common

        #region metFirmwareUpdate
        #region CompareFirmwareVersion
        /// <summary>
        /// Works on a firmware file named by FirmwareFileName. Unlike the device operations, it
        /// neither looks up a session nor goes through the worker thread.
        /// </summary>
        public virtual CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // Unknown is the answer returned when the delegate leaves result unchanged.
                var result = CompareFirmwareResult.Unknown;
                // The helper passes the delegate a local path as firmwareFile; the true flag here
                // differs from the false used by UpdateFirmware.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, delegate(string firmwareFile)
                {
                });

                return result;
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion CompareFirmwareVersion

        #region UpdateFirmware
        /// <summary>
        /// Like CompareFirmwareVersion, this goes through the temp-file helper instead of the
        /// session's worker thread; ConsumerID does not select a session in the shown body.
        /// </summary>
        public virtual void UpdateFirmware(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // Any PosControlException raised by the helper or the delegate is converted to a
                // UposException fault by the catch below.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, delegate(string firmwareFile)
                {
                });
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion UpdateFirmware

        #endregion metFirmwareUpdate
        #region metDevice Specific
        #region GetWSPOSVersion
        /// <summary>
        /// The WSPOS runtime and WSPOS-RESTFul service
        /// version information is obtained.
        /// </summary>
        public virtual UnifiedPOS.CheckScanner.V1_3.UposVersion GetWSPOSVersion()
        {
            // There is no session lookup and no try/catch, so this call needs no ConsumerID and
            // produces no UposException fault.
            return _wsposVersion;
        }
        #endregion GetWSPOSVersion
        #endregion metDevice Specific
        #endregion Methods
    }
}
#endregion Namespace definition
