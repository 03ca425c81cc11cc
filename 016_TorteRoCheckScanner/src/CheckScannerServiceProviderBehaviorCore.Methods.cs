/*
 * Serves the check-scanner contract operations by passing each consumer's call to the
 * Microsoft.PointOfService CheckScanner held in that consumer's session. Most methods look up the
 * ISessionContext by ConsumerID and run the device call inside a delegate handed to the session's
 * DeviceThread.ExecuteOnWorkerThread. Contract enums and payloads are mapped to platform types and
 * back through Convert and the ARTS string helpers. Results leave the delegates through captured
 * locals that are read after the worker call returns. A PosControlException is logged and turned
 * into a FaultException carrying a UposException, while any other exception is logged and rethrown
 * unchanged.
 */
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
        /// Ends the device side of a consumer's session but keeps the session registered.
        /// DisposeDevice receives the whole context and runs on the session's worker thread, the
        /// same thread the other methods use for device access.
        /// </summary>
        public virtual void CloseDevice(string ConsumerID)
        {
            try
            {
                // The lookup sits inside the try, so a PosControlException thrown by
                // GetSessionContext is translated in the same way as one raised by the device.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Only the disposal runs on the worker thread; the lookup above runs on the
                // caller's thread.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    DisposeDevice(sessionContext);
                });
            }
            catch (PosControlException ex)
            {
                // This catch has to stay ahead of the general one. It logs the failure with the
                // current method, maps the platform error code through Convert to the contract
                // ErrorCode, and throws a typed fault that keeps ErrorCodeExtended and the
                // original message. The device exception itself is not attached to the fault.
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[ex.ErrorCode], ErrorCodeExtended = ex.ErrorCodeExtended }, ex.Message);
            }
            catch (Exception ex)
            {
                // Anything other than a PosControlException is logged and rethrown with a bare
                // throw, which keeps the original stack trace; no fault translation happens for
                // it.
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                throw;
            }
        }
        #endregion CloseDevice

        #region CloseSession
        /// <summary>
        /// Tears down the whole session. Unlike the device methods, this runs directly on the
        /// caller's thread and not through DeviceThread.
        /// </summary>
        public virtual void CloseSession(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Resources are closed while the context is still registered. If
                // CloseSessionResources throws, RemoveSessionContext is skipped and the ConsumerID
                // stays registered.
                CloseSessionResources(sessionContext);
                RemoveSessionContext(ConsumerID);
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // Errors are translated the same way here even though no work goes through the
                // worker thread.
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
        /// Contract entry point that only finds the session and hands the work to its worker
        /// thread.
        /// </summary>
        public virtual void ClearInput(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Binds to the ClearInput overload that takes an ISessionContext, because
                    // sessionContext is not a string, so this is not a recursive call.
                    ClearInput(sessionContext);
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
        /// <summary>
        /// Same shape as ClearInput: session lookup on the caller's thread, work on the worker
        /// thread.
        /// </summary>
        public virtual void ClearInputProperties(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // As with ClearInput, the argument type selects the ISessionContext overload
                    // rather than this method.
                    ClearInputProperties(sessionContext);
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
        /// Timeout is part of the contract signature and is passed to the device.
        /// </summary>
        public virtual void BeginInsertion(string ConsumerID, int Timeout)
        {
            // Timeout is captured by the delegate and reaches the device unchanged; no range check
            // is made here.
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // ConcretizationDevice yields the session's
                    // Microsoft.PointOfService.CheckScanner, on which BeginInsertion is called.
                    ConcretizationDevice(sessionContext.Device).BeginInsertion(Timeout);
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
        /// <summary>
        /// Mirrors BeginInsertion: the Timeout goes unchecked to the device's BeginRemoval.
        /// </summary>
        public virtual void BeginRemoval(string ConsumerID, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).BeginRemoval(Timeout);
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
        /// <summary>
        /// Clears stored images according to the contract CheckImageClear value.
        /// </summary>
        public virtual void ClearImage(string ConsumerID, CheckImageClear By)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Convert[By] maps the contract CheckImageClear to a value that is cast to the
                    // platform CheckImageClear before the device sees it.
                    ConcretizationDevice(sessionContext.Device).ClearImage((Microsoft.PointOfService.CheckImageClear)Convert[By]);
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
        /// Crop area id and the rectangle X, Y, CX, CY pass straight to the device; there is no
        /// validation here, so any bounds rule is the device's.
        /// </summary>
        public virtual void DefineCropArea(string ConsumerID, int CropAreaID, int X, int Y, int CX, int CY)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).DefineCropArea(CropAreaID, X, Y, CX, CY);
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
                    // Returns nothing, so to the caller failure shows only as an exception.
                    ConcretizationDevice(sessionContext.Device).EndInsertion();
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
        /// <summary>
        /// Same shape as EndInsertion, forwarding to the device's EndRemoval on the worker thread.
        /// </summary>
        public virtual void EndRemoval(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    ConcretizationDevice(sessionContext.Device).EndRemoval();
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
                    // The method returns void, so nothing the device retrieves is passed back
                    // through this call's return value.
                    ConcretizationDevice(sessionContext.Device).RetrieveImage(CropAreaID);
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
                    // Converted the same way as ClearImage: the contract CheckImageLocate goes
                    // through Convert and is cast to the platform enum.
                    ConcretizationDevice(sessionContext.Device).RetrieveMemory((Microsoft.PointOfService.CheckImageLocate)Convert[By]);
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
                    // Only the crop area id is forwarded; the device decides what is stored.
                    ConcretizationDevice(sessionContext.Device).StoreImage(CropAreaID);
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
        public virtual void CheckHealth(string ConsumerID, HealthCheckLevel Level)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // HealthCheckLevel is mapped through Convert and cast to the platform enum
                    // before the health check runs.
                    ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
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
        public virtual void Claim(string ConsumerID, int Timeout)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // Timeout is passed to the device's Claim unchanged, as in the insertion and
                    // removal calls.
                    ConcretizationDevice(sessionContext.Device).Claim(Timeout);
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
        /// Command and Data reach the device as given. Obj is converted from its ARTS binary form
        /// to a string using the session's IsLegacySO and CodePageConversion, and the device's
        /// returned object is converted back with the same settings.
        /// </summary>
        public virtual DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj)
        {
            try
            {
                // Starts at default so the compiler sees it as assigned. The return below reads it
                // after ExecuteOnWorkerThread returns, so it depends on the delegate having
                // finished by then.
                Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // (string)Obj throws InvalidCastException if Obj is not a string; a null Obj
                    // is cast to null without error.
                    value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Obj));
                });
                // The reply keeps the device's Data and converts its Object back.
                // (string)value.Object likewise needs the device to return a string or null.
                return new DirectIOData()
                {
                Data = value.Data, Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object)
                };
            }
            catch (PosControlException ex)
            {
                this.LogWriteLineException(MethodInfo.GetCurrentMethod(), ex);
                // An InvalidCastException from the string casts is not a PosControlException, so
                // it goes to the general catch and is rethrown rather than turned into a fault.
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
                    // Events are frozen around Release; the caller's FreezeEvents value is put back afterwards.
                    bool isFreezeEvents = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
                    // The finally restores the saved value even when Release throws, so a failed
                    // release does not leave events frozen.
                    try { ConcretizationDevice(sessionContext.Device).Release(); }
                    finally { ConcretizationDevice(sessionContext.Device).FreezeEvents = isFreezeEvents; }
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
                    Microsoft.PointOfService.CheckScanner device = ConcretizationDevice(sessionContext.Device);
                    // Only each entry's Name is used, and values are ignored. A null
                    // StatisticsBuffer makes the foreach throw NullReferenceException inside the
                    // delegate.
                    var names = new System.Collections.Generic.List<string>();
                    foreach (var obj in StatisticsBuffer)
                    {
                        names.Add(obj.Name);
                    }
                    // The number of names picks the device overload: with none, the parameterless
                    // call resets everything; one name may stand for a whole category; two or more
                    // are sent as an array of names.
                    switch (names.Count)
                    {
                        case 0:
                            device.ResetStatistics();
                            break;
                        case 1:
                            string name = names[0];
                            // A single name that matches a category marker selects the category
                            // overload: "M_" becomes StatisticCategories.Manufacturer, "U_"
                            // becomes StatisticCategories.Upos, and an empty name becomes
                            // StatisticCategories.All. For example, a buffer holding only "U_"
                            // calls ResetStatistics(StatisticCategories.Upos).
                            switch (name)
                            {
                                case "":
                                    device.ResetStatistics(StatisticCategories.All);
                                    break;
                                case "M_":
                                    device.ResetStatistics(StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    device.ResetStatistics(StatisticCategories.Upos);
                                    break;
                                default:
                                    // Any other single name is reset on its own through the
                                    // singular ResetStatistic.
                                    device.ResetStatistic(name);
                                    break;
                            }
                            break;
                        default:
                            // With several names no category matching happens: a list of "M_" and
                            // "X" is sent as those two literal names.
                            device.ResetStatistics(names.ToArray());
                            break;
                    }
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
                // Assigned inside the delegate and returned after it; it stays null unless one of
                // the device calls sets it.
                string res = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    Microsoft.PointOfService.CheckScanner device = ConcretizationDevice(sessionContext.Device);
                    var names = new System.Collections.Generic.List<string>();
                    foreach (var obj in StatisticsBuffer)
                    {
                        names.Add(obj.Name);
                    }
                    // Same name-to-overload mapping as ResetStatistics.
                    switch (names.Count)
                    {
                        case 0:
                            // An empty buffer asks the device for all statistics through the
                            // parameterless overload.
                            res = device.RetrieveStatistics();
                            break;
                        case 1:
                            string name = names[0];
                            switch (name)
                            {
                                case "":
                                    res = device.RetrieveStatistics(StatisticCategories.All);
                                    break;
                                case "M_":
                                    res = device.RetrieveStatistics(StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    res = device.RetrieveStatistics(StatisticCategories.Upos);
                                    break;
                                default:
                                    // An ordinary single name uses the singular RetrieveStatistic.
                                    res = device.RetrieveStatistic(name);
                                    break;
                            }
                            break;
                        default:
                            // For example, names "A" and "B" go together to the array overload,
                            // and the device returns one combined string.
                            res = device.RetrieveStatistics(names.ToArray());
                            break;
                    }
                });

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
                    Microsoft.PointOfService.CheckScanner device = ConcretizationDevice(sessionContext.Device);
                    // Each entry becomes a platform Statistic with its Name and Value, so unlike
                    // Reset and Retrieve, the values matter here.
                    var statistics = new System.Collections.Generic.List<Microsoft.PointOfService.Statistic>();
                    foreach (var obj in StatisticsBuffer)
                    {
                        statistics.Add(new Microsoft.PointOfService.Statistic(obj.Name, obj.Value));
                    }
                    switch (statistics.Count)
                    {
                        case 0:
                            // An empty buffer is not read as "all": the array overload receives an
                            // empty array.
                            device.UpdateStatistics(statistics.ToArray());
                            break;
                        case 1:
                            var stat = statistics[0];
                            string name = stat.Name;
                            // For a single entry the category markers apply as in ResetStatistics,
                            // and that entry's Value is used for the whole category. For example,
                            // one entry ("M_", v) calls
                            // UpdateStatistics(StatisticCategories.Manufacturer, v).
                            switch (name)
                            {
                                case "":
                                    device.UpdateStatistics(StatisticCategories.All, stat.Value);
                                    break;
                                case "M_":
                                    device.UpdateStatistics(StatisticCategories.Manufacturer, stat.Value);
                                    break;
                                case "U_":
                                    device.UpdateStatistics(StatisticCategories.Upos, stat.Value);
                                    break;
                                default:
                                    device.UpdateStatistic(stat.Name, stat.Value);
                                    break;
                            }
                            break;
                        default:
                            // Two or more entries go as the Statistic array, with names taken
                            // literally.
                            device.UpdateStatistics(statistics.ToArray());
                            break;
                    }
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
        /// Works on a firmware file named by FirmwareFileName: the helper fetches it to a local
        /// temporary file, and the device compares that file on the session's worker thread.
        /// </summary>
        public virtual CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // Returned unchanged as Unknown unless the inner delegate assigns a device result.
                var result = CompareFirmwareResult.Unknown;
                // The session lookup is inside the helper's callback, so it runs only once the
                // helper has supplied firmwareFile. The boolean argument is true here and false in
                // UpdateFirmware.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, delegate(string firmwareFile)
                {
                    ISessionContext sessionContext = GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        // The file is registered for deletion before the device reads it, so it is
                        // removed at CloseDevice even if the comparison throws.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(firmwareFile);
                        // The device's platform result is mapped back through Convert and cast to
                        // the contract CompareFirmwareResult.
                        result = (CompareFirmwareResult)Convert[ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(firmwareFile)];
                    });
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
        /// Like CompareFirmwareVersion, this goes through the temp-file helper, and the device
        /// updates from the local file on the session's worker thread.
        /// </summary>
        public virtual void UpdateFirmware(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // Same flow as CompareFirmwareVersion but with false as the helper's boolean
                // argument and no result to pass back.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, delegate(string firmwareFile)
                {
                    ISessionContext sessionContext = GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        // Registration comes before UpdateFirmware, so the local copy is queued
                        // for deletion at CloseDevice even if the update throws.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(firmwareFile);
                        ConcretizationDevice(sessionContext.Device).UpdateFirmware(firmwareFile);
                    });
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
            // Returns the stored _wsposVersion directly. There is no ConsumerID, session lookup,
            // worker thread or exception translation, so it answers without any open session.
            return _wsposVersion;
        }
        #endregion GetWSPOSVersion
        #endregion metDevice Specific
        #endregion Methods
    }
}
#endregion Namespace definition
