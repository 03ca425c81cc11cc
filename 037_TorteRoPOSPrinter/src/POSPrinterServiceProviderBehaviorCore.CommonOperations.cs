/*
 * Exposes a POS printer's methods and common properties as WSPOS service operations, each
 * forwarded to a POS for .NET PosPrinter device. Most operations look up the caller's session by
 * ConsumerID and then make the device call inside a delegate handed to that session's
 * DeviceThread.ExecuteOnWorkerThread, with captured locals carrying values into and out of the
 * delegate. Enum values are mapped both ways through the Convert indexer. Text is moved through
 * ConvertARTSBinaryToString and ConvertStringToARTSBinary using the session's IsLegacySO and
 * CodePageConversion settings. A PosControlException from the device becomes a
 * FaultException<UposException>, and any other exception is logged and rethrown. Two event
 * handlers pass device events either to the consumer event port or, when none is set, to a waiting
 * reader through the session's event fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS;
using UnifiedPOS.POSPrinter.V1_3;
using TorteRo.Common;
using System.Reflection;
using PosControlException = Microsoft.PointOfService.PosControlException;
using PosPrinter = Microsoft.PointOfService.PosPrinter;
using PosCommon = Microsoft.PointOfService.PosCommon;
using StatisticCategories = Microsoft.PointOfService.StatisticCategories;

namespace TorteRo.POSPrinter
{
    ///<summary>
    ///POS for .NET Service Provider. POSPrinter Common Behavior Class.
    ///</summary>
    ///<remarks>
    ///WSPOS Version:1.3.0.1
    ///</remarks>
    public partial class POSPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.POSPrinter.V1_3.POSPrinter, IDisposable
    {
        /// <summary>
        /// Prints Data on the given station. Station is mapped to the POS for .NET PrinterStation
        /// through Convert. Data is first decoded from its ARTS binary form with the session's
        /// settings, and the decoded text then goes through ProcessEscapeSequence. Because of that
        /// order, escape sequences are recognised in the decoded text, not in the encoded string
        /// the caller sent.
        /// </summary>
        public virtual void PrintNormal(string ConsumerID,PrinterStation Station,string Data)
        {
            try
            {
                // The session is looked up first because it supplies everything the call needs:
                // the device, the worker thread and the IsLegacySO and CodePageConversion
                // settings. If the lookup itself throws, the exception goes to the general catch
                // below, where it is logged and rethrown.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The device is touched only inside this delegate, which is given to the session's
                // worker thread. A PosControlException raised by the device that reaches this
                // frame is handled by the catch blocks of this method.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // ConcretizationDevice is called again on each operation to get the PosPrinter
                    // from the session's stored device. The result is used only inside the
                    // delegate and is not kept in a field.
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    // The ARTS binary text (\uXXXX escapes) is turned back into text for the device.
                    device.PrintNormal((Microsoft.PointOfService.PrinterStation)Convert[Station],ProcessEscapeSequence(ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data)));
                });
            }
            catch (PosControlException e)
            {
                // The exception is logged with the identity of the current method before it is
                // translated, so the log names the WSPOS operation that failed.
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                // The device error becomes a typed fault: ErrorCode is mapped to the WSPOS
                // ErrorCode through Convert, ErrorCodeExtended is copied unchanged and the
                // exception message becomes the fault reason. For example, a device error whose
                // ErrorCodeExtended is 5 reaches the caller as a FaultException<UposException>
                // that carries the converted code and 5.
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                // Exceptions of any other type are logged here too. They are not wrapped in a
                // fault.
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                // A bare throw rethrows the same exception object and keeps its original stack
                // trace. Writing throw e would reset that trace.
                throw;
            }
        }

        /// <summary>
        /// Prints two strings in one device call. Data1 and Data2 each get their own ARTS decode
        /// and escape processing, with the same session settings as PrintNormal. Station is mapped
        /// through Convert.
        /// </summary>
        public virtual void PrintTwoNormal(string ConsumerID,PrinterStation Station,string Data1,string Data2)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    // The arguments are evaluated left to right, so Data1 is converted before
                    // Data2. If the first conversion throws, the second is never made and the
                    // device is not called.
                    device.PrintTwoNormal((Microsoft.PointOfService.PrinterStation)Convert[Station],ProcessEscapeSequence(ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data1)),ProcessEscapeSequence(ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data2)));
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Station is mapped through Convert. Rotation is different: it is cast straight to
        /// PrintRotation, so the integer must already hold a POS for .NET PrintRotation value, and
        /// any combined value reaches the device unchanged.
        /// </summary>
        public virtual void RotatePrint(string ConsumerID,PrinterStation Station,int Rotation)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.RotatePrint((Microsoft.PointOfService.PrinterStation)Convert[Station],(Microsoft.PointOfService.PrintRotation)Rotation);
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Registers a bitmap by file. FileName is handed to UriToTempFileHelper, which calls the
        /// delegate with a local file name, and the device's SetBitmap receives that local path
        /// instead of the caller's FileName. BitmapNumber, Width and Alignment are passed through
        /// unchanged, and only Station is mapped.
        /// </summary>
        public virtual void SetBitmap(string ConsumerID,int BitmapNumber,PrinterStation Station,string FileName,int Width,int Alignment)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // The device is resolved here, before the file helper runs, and the delegate below
                // captures it.
                PosPrinter device = ConcretizationDevice(sessionContext.Device);
                // The second argument is true here and in CompareFirmwareVersion, and false in
                // UpdateFirmware. What that flag selects is decided inside the helper.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FileName, true, delegate(string localFileName)
                {
                    device.SetBitmap(BitmapNumber,(Microsoft.PointOfService.PrinterStation)Convert[Station],localFileName,Width,Alignment);
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Location is mapped through Convert. Data gets the same ARTS decode and escape processing
        /// as print data, so a logo string is built from the same kind of text that PrintNormal
        /// accepts.
        /// </summary>
        public virtual void SetLogo(string ConsumerID,PrinterLogoLocation Location,string Data)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.SetLogo((Microsoft.PointOfService.PrinterLogoLocation)Convert[Location],ProcessEscapeSequence(ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data)));
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// No text passes through this method. Both Station and the transaction Control value are
        /// mapped through Convert and forwarded in one device call.
        /// </summary>
        public virtual void TransactionPrint(string ConsumerID,PrinterStation Station,PrinterTransactionControl Control)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.TransactionPrint((Microsoft.PointOfService.PrinterStation)Convert[Station],(Microsoft.PointOfService.PrinterTransactionControl)Convert[Control]);
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Data is decoded and escape-processed exactly as in PrintNormal, so the device checks the
        /// same text it would print. If the device rejects the data, it raises a
        /// PosControlException, which reaches the caller as a fault.
        /// </summary>
        public virtual void ValidateData(string ConsumerID,PrinterStation Station,string Data)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.ValidateData((Microsoft.PointOfService.PrinterStation)Convert[Station],ProcessEscapeSequence(ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data)));
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The bytes in Data are read through a MemoryStream into a System.Drawing.Bitmap, and that
        /// Bitmap goes to the device with Width and Alignment unchanged. If the bytes are not a
        /// readable image, the Bitmap constructor throws ArgumentException. That is not a
        /// PosControlException, so the general catch logs and rethrows it.
        /// </summary>
        public virtual void PrintMemoryBitmap(string ConsumerID,PrinterStation Station,byte[] Data,BitmapType type,int Width,int Alignment)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.PrintMemoryBitmap((Microsoft.PointOfService.PrinterStation)Convert[Station],new System.Drawing.Bitmap(new System.IO.MemoryStream(Data)),Width,Alignment);
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Forwards ClearOutput to the device on the session's worker thread. The call takes no
        /// arguments and returns no value.
        /// </summary>
        public virtual void ClearOutput(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.ClearOutput();
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Level is mapped through Convert. The health check's result text is not returned here;
        /// GetCheckHealthText reads it afterwards from the device's CheckHealthText property.
        /// </summary>
        public virtual void CheckHealth(string ConsumerID,HealthCheckLevel Level)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Timeout is passed to the device unchanged, and the device decides how any special values
        /// are treated. The call runs on the session's worker thread, so any waiting for the claim
        /// happens on that thread.
        /// </summary>
        public virtual void Claim(string ConsumerID,int Timeout)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.Claim(Timeout);
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Passes a DirectIO command through to the device. The string in Obj is decoded from ARTS
        /// binary on the way in, and the device's returned Object is encoded back on the way out,
        /// both with the session's IsLegacySO and CodePageConversion. Obj must be a string or null:
        /// the string cast throws InvalidCastException for any other type, and the general catch
        /// logs and rethrows it.
        /// </summary>
        public virtual DirectIOData DirectIO(string ConsumerID,int Command,int Data,object Obj)
        {
            try
            {
                // value is given an empty DirectIOData so it is definitely assigned before the
                // delegate runs. The delegate replaces it with the device's result.
                Microsoft.PointOfService.DirectIOData value = new Microsoft.PointOfService.DirectIOData();
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    // Command and Data are forwarded unchanged; only Obj is converted.
                    value = device.DirectIO(Command,Data,ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Obj));
                });
                // The reply is built after ExecuteOnWorkerThread returns, so it relies on the
                // delegate having already set value. The device's Data is copied, and its Object
                // is cast to string and encoded into ARTS binary.
                return new DirectIOData() { Data = value.Data, Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object) };
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Forwards Release to the device on the same session worker thread that Claim uses.
        /// </summary>
        public virtual void Release(string ConsumerID)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.Release();
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Resets device statistics. The WSPOS list is reduced to its names, and the number of
        /// names decides which POS for .NET overload is called. For example, a list holding the two
        /// names "M_" and "U_" goes down the array path, so both are passed as plain statistic
        /// names rather than as categories.
        /// </summary>
        public virtual void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    // posPrinter is cast to PosCommon below to reach the statistics overloads
                    // declared on that base type.
                    PosPrinter posPrinter = ConcretizationDevice(sessionContext.Device);

                    List<string> statisticsBufferForPosForNetCommon = new List<string>();
                    // Only Name is read from each entry; any Value is not used for a reset.
                    foreach (UnifiedPOS.POSPrinter.V1_3.Statistic statistic in StatisticsBuffer)
                    {
                        statisticsBufferForPosForNetCommon.Add(statistic.Name);
                    }

                    switch (statisticsBufferForPosForNetCommon.Count)
                    {
                        // An empty list calls the parameterless reset.
                        case 0:
                            ((PosCommon)posPrinter).ResetStatistics();
                            break;
                        case 1:
                            // A single name is compared exactly and case-sensitively. An empty
                            // name selects StatisticCategories.All, "M_" selects Manufacturer and
                            // "U_" selects Upos. Any other name, including a lower-case "m_", is
                            // reset as one named statistic through ResetStatistic.
                            string singleProperty = statisticsBufferForPosForNetCommon[0];
                            switch (singleProperty)
                            {
                                case "":
                                    ((PosCommon)posPrinter).ResetStatistics(StatisticCategories.All);
                                    break;
                                case "M_":
                                    ((PosCommon)posPrinter).ResetStatistics(StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    ((PosCommon)posPrinter).ResetStatistics(StatisticCategories.Upos);
                                    break;
                                default:
                                    ((PosCommon)posPrinter).ResetStatistic(singleProperty);
                                    break;
                            }
                            break;
                        // Two or more names are passed as a string array in buffer order, without
                        // the category checks above.
                        default:
                            ((PosCommon)posPrinter).ResetStatistics(statisticsBufferForPosForNetCommon.ToArray());
                            break;
                    }
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Retrieves device statistics and returns the device's result string. The overload is
        /// chosen exactly as in ResetStatistics, and the chosen call's result is captured in res.
        /// </summary>
        public virtual string RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                // res starts as null. Every branch of the switch below assigns it, so a normal
                // return carries whatever string the device produced.
                string res = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter posPrinter = ConcretizationDevice(sessionContext.Device);

                    List<string> statisticsBufferForPosForNetCommon = new List<string>();
                    foreach (UnifiedPOS.POSPrinter.V1_3.Statistic statistic in StatisticsBuffer)
                    {
                        statisticsBufferForPosForNetCommon.Add(statistic.Name);
                    }

                    // For example, a list holding just "U_" calls
                    // RetrieveStatistics(StatisticCategories.Upos), while a list holding "U_" and
                    // one other name uses the array overload with both names.
                    switch (statisticsBufferForPosForNetCommon.Count)
                    {
                        case 0:
                            res = ((PosCommon)posPrinter).RetrieveStatistics();
                            break;
                        case 1:
                            // The single-name rules are the same as in ResetStatistics: an empty
                            // name selects All, "M_" selects Manufacturer, "U_" selects Upos, and
                            // any other name is retrieved on its own.
                            string singleProperty = statisticsBufferForPosForNetCommon[0];
                            switch (singleProperty)
                            {
                                case "":
                                    res = ((PosCommon)posPrinter).RetrieveStatistics(StatisticCategories.All);
                                    break;
                                case "M_":
                                    res = ((PosCommon)posPrinter).RetrieveStatistics(StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    res = ((PosCommon)posPrinter).RetrieveStatistics(StatisticCategories.Upos);
                                    break;
                                default:
                                    {
                                        res = ((PosCommon)posPrinter).RetrieveStatistic(singleProperty);
                                    }
                                    break;
                            }
                            break;
                        default:
                            // Two or more names are passed as an array in the order the caller
                            // listed them.
                            res = ((PosCommon)posPrinter).RetrieveStatistics(statisticsBufferForPosForNetCommon.ToArray());
                            break;
                    }
                });
                // res is read after ExecuteOnWorkerThread returns, so the returned text is the one
                // assigned inside the delegate.
                return res;
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Updates device statistics. Each WSPOS entry becomes a POS for .NET Statistic that keeps
        /// both Name and Value, and the number of entries selects the overload as in
        /// ResetStatistics. When there is one entry and its name is a category string, the whole
        /// category is updated with that entry's Value.
        /// </summary>
        public virtual void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter posPrinter = ConcretizationDevice(sessionContext.Device);

                    List<Microsoft.PointOfService.Statistic> statisticsBufferForPosForNetCommon = new List<Microsoft.PointOfService.Statistic>();
                    foreach (UnifiedPOS.POSPrinter.V1_3.Statistic statistic in StatisticsBuffer)
                    {
                        // Value travels with each name here. The reset and retrieve operations
                        // above use names only.
                        statisticsBufferForPosForNetCommon.Add(new Microsoft.PointOfService.Statistic(statistic.Name, statistic.Value));
                    }

                    switch (statisticsBufferForPosForNetCommon.Count)
                    {
                        // With no entries, the array overload receives an empty array.
                        case 0:
                            ((PosCommon)posPrinter).UpdateStatistics(statisticsBufferForPosForNetCommon.ToArray());
                            break;
                        case 1:
                            // The single entry's Value is used on every branch. For example, one
                            // entry named "M_" with value v leads to
                            // UpdateStatistics(StatisticCategories.Manufacturer, v).
                            Microsoft.PointOfService.Statistic statistic = statisticsBufferForPosForNetCommon[0];
                            string singleProperty = statistic.Name;
                            switch (singleProperty)
                            {
                                case "":
                                    ((PosCommon)posPrinter).UpdateStatistics(StatisticCategories.All, statistic.Value);
                                    break;
                                case "M_":
                                    ((PosCommon)posPrinter).UpdateStatistics(StatisticCategories.Manufacturer, statistic.Value);
                                    break;
                                case "U_":
                                    ((PosCommon)posPrinter).UpdateStatistics(StatisticCategories.Upos, statistic.Value);
                                    break;
                                default:
                                    ((PosCommon)posPrinter).UpdateStatistic(statistic.Name, statistic.Value);
                                    break;
                            }
                            break;
                        // Two or more entries are passed as an array of Statistic objects, each
                        // keeping its own value.
                        default:
                            ((PosCommon)posPrinter).UpdateStatistics(statisticsBufferForPosForNetCommon.ToArray());
                            break;
                    }
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Compares firmware against a file. UriToTempFileHelper first turns FirmwareFileName into
        /// a local file and calls the delegate with its name. Inside that callback the session is
        /// looked up and the comparison runs on the worker thread, and the device's result is
        /// mapped to the WSPOS CompareFirmwareResult through Convert. The local file name is also
        /// added to the session's TempFileNamesForDeleteWhenCloseDevice list.
        /// </summary>
        public virtual CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // result starts as Unknown. If the inner delegate never assigns it, Unknown is
                // what the caller receives.
                CompareFirmwareResult result=CompareFirmwareResult.Unknown;
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, delegate(string localFirmwareFileName)
                {
                    // The session is looked up only inside the helper's callback, after the file
                    // has been made local. An unknown ConsumerID is therefore detected only after
                    // that step.
                    ISessionContext sessionContext = GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        // The name is added before the device call, so it stays in the list even
                        // when the comparison throws.
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(localFirmwareFileName);
                        result = (CompareFirmwareResult)Convert[ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(localFirmwareFileName)];
                    });
                });
                // result is read after both nested calls have returned, so it holds the value
                // assigned on the worker thread.
                return result;
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Follows the same flow as CompareFirmwareVersion, but passes false to the helper and
        /// returns nothing. The local file name is again recorded in
        /// TempFileNamesForDeleteWhenCloseDevice before the device call, so a failed update still
        /// leaves it in the list.
        /// </summary>
        public virtual void UpdateFirmware(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, delegate(string localFirmwareFileName)
                {
                    ISessionContext sessionContext = GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                    {
                        sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(localFirmwareFileName);
                        ConcretizationDevice(sessionContext.Device).UpdateFirmware(localFirmwareFileName);
                    });
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the stored _wsposVersion. It takes no ConsumerID and does no session lookup, so
        /// it can be answered without an open session.
        /// </summary>
        public virtual UposVersion GetWSPOSVersion()
        {
            return _wsposVersion;
        }

        // The common properties and the page mode properties below came only as methods without a
        // ConsumerID (MethodsWithoutConsumerID piece, left out of the build); here they take the ConsumerID like the rest.

        public virtual PowerReporting GetCapPowerReporting(string ConsumerID)
        {
            // From here on the getters share one shape: a default value is set, the worker
            // delegate overwrites it from a device property, and the value is returned once
            // ExecuteOnWorkerThread comes back. Errors are translated as in PrintNormal.
            try
            {
                // The default is 0. The delegate replaces it with the device's CapPowerReporting,
                // mapped to the WSPOS PowerReporting through Convert.
                PowerReporting value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    value = (PowerReporting)Convert[device.CapPowerReporting];
                });
                return value;
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's CapStatisticsReporting flag unchanged, with no mapping.
        /// </summary>
        public virtual bool GetCapStatisticsReporting(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    value = device.CapStatisticsReporting;
                });
                return value;
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's CapUpdateStatistics flag unchanged. This is the capability that
        /// goes with the UpdateStatistics operation above.
        /// </summary>
        public virtual bool GetCapUpdateStatistics(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    value = device.CapUpdateStatistics;
                });
                return value;
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's CapCompareFirmwareVersion flag unchanged. It goes with the
        /// CompareFirmwareVersion operation above.
        /// </summary>
        public virtual bool GetCapCompareFirmwareVersion(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    value = device.CapCompareFirmwareVersion;
                });
                return value;
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's CapUpdateFirmware flag unchanged. It goes with the UpdateFirmware
        /// operation above.
        /// </summary>
        public virtual bool GetCapUpdateFirmware(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    value = device.CapUpdateFirmware;
                });
                return value;
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's CheckHealthText, the text that goes with CheckHealth above. value
        /// starts as null and holds whatever string the device property returns.
        /// </summary>
        public virtual string GetCheckHealthText(string ConsumerID)
        {
            try
            {
                string value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    value = device.CheckHealthText;
                });
                return value;
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's Claimed flag, which reflects Claim and Release calls made through
        /// this service.
        /// </summary>
        public virtual bool GetClaimed(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    value = device.Claimed;
                });
                return value;
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's DeviceEnabled flag unchanged.
        /// </summary>
        public virtual bool GetDeviceEnabled(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    value = device.DeviceEnabled;
                });
                return value;
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The bool is assigned straight to the device property on the worker thread. If the device
        /// refuses the change, it raises a PosControlException, which becomes a fault for the
        /// caller.
        /// </summary>
        public virtual void SetDeviceEnabled(string ConsumerID,bool DeviceEnabled)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.DeviceEnabled = DeviceEnabled;
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's FreezeEvents flag unchanged.
        /// </summary>
        public virtual bool GetFreezeEvents(string ConsumerID)
        {
            try
            {
                bool value = false;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    value = device.FreezeEvents;
                });
                return value;
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Assigns FreezeEvents on the device. Whether events are held back follows from the
        /// device's behaviour; the two event handlers below do not check this flag.
        /// </summary>
        public virtual void SetFreezeEvents(string ConsumerID,bool FreezeEvents)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.FreezeEvents = FreezeEvents;
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The device's PowerNotify value is mapped to the WSPOS PowerNotification through Convert.
        /// The default is 0.
        /// </summary>
        public virtual PowerNotification GetPowerNotify(string ConsumerID)
        {
            try
            {
                PowerNotification value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    value = (PowerNotification)Convert[device.PowerNotify];
                });
                return value;
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The reverse mapping: the WSPOS PowerNotification is mapped through Convert into the POS
        /// for .NET value before it is assigned to the device.
        /// </summary>
        public virtual void SetPowerNotify(string ConsumerID,PowerNotification PowerNotify)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.PowerNotify = (Microsoft.PointOfService.PowerNotification)Convert[PowerNotify];
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's PowerState, mapped through Convert into the WSPOS PowerState.
        /// </summary>
        public virtual PowerState GetPowerState(string ConsumerID)
        {
            try
            {
                PowerState value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    value = (PowerState)Convert[device.PowerState];
                });
                return value;
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's State, mapped through Convert into the WSPOS ControlState.
        /// </summary>
        public virtual ControlState GetState(string ConsumerID)
        {
            try
            {
                ControlState value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    value = (ControlState)Convert[device.State];
                });
                return value;
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The session context returned here is not used. The description comes from the
        /// _deviceControlDescription field, which is shared by all sessions, and the device is not
        /// asked.
        /// </summary>
        public virtual string GetDeviceControlDescription(string ConsumerID)
        {
            GetSessionContext(ConsumerID);
            return _deviceControlDescription;
        }

        /// <summary>
        /// Works like GetDeviceControlDescription: the session lookup runs, and the shared
        /// _deviceControlVersion field is returned.
        /// </summary>
        public virtual UposVersion GetDeviceControlVersion(string ConsumerID)
        {
            GetSessionContext(ConsumerID);
            return _deviceControlVersion;
        }

        /// <summary>
        /// The device's PageModePrintArea is copied field by field into a WSPOS Rectangle. For
        /// example, a device area of X 0, Y 0, Width 512 and Height 400 is returned as a Rectangle
        /// with those same four values.
        /// </summary>
        public virtual Rectangle GetPageModePrintArea(string ConsumerID)
        {
            try
            {
                // value starts as null and is set only inside the delegate.
                Rectangle value = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    // The device property is read four times, once per field, so each of the four
                    // values comes from its own read of the device.
                    value = new Rectangle() { X = device.PageModePrintArea.X, Y = device.PageModePrintArea.Y, Width = device.PageModePrintArea.Width, Height = device.PageModePrintArea.Height };
                });
                return value;
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Builds a System.Drawing.Rectangle from the caller's X, Y, Width and Height, in that
        /// order, and assigns it to the device's page mode print area. The values are not checked
        /// here; the device decides which areas it accepts.
        /// </summary>
        public virtual void SetPageModePrintArea(string ConsumerID,Rectangle PageModePrintArea)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.PageModePrintArea = new System.Drawing.Rectangle(PageModePrintArea.X, PageModePrintArea.Y, PageModePrintArea.Width, PageModePrintArea.Height);
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's PageModePrintDirection, mapped through Convert into the WSPOS enum.
        /// The default is 0.
        /// </summary>
        public virtual PageModePrintDirection GetPageModePrintDirection(string ConsumerID)
        {
            try
            {
                PageModePrintDirection value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    value = (PageModePrintDirection)Convert[device.PageModePrintDirection];
                });
                return value;
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Maps the WSPOS direction through Convert into the POS for .NET PageModePrintDirection
        /// before assigning it to the device.
        /// </summary>
        public virtual void SetPageModePrintDirection(string ConsumerID,PageModePrintDirection PageModePrintDirection)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.PageModePrintDirection = (Microsoft.PointOfService.PageModePrintDirection)Convert[PageModePrintDirection];
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's PageModeStation, mapped through Convert into the WSPOS
        /// PrinterStation.
        /// </summary>
        public virtual PrinterStation GetPageModeStation(string ConsumerID)
        {
            try
            {
                PrinterStation value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    value = (PrinterStation)Convert[device.PageModeStation];
                });
                return value;
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Maps the station through Convert, the same way the print methods map their Station
        /// argument, and assigns it to the device.
        /// </summary>
        public virtual void SetPageModeStation(string ConsumerID,PrinterStation PageModeStation)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.PageModeStation = (Microsoft.PointOfService.PrinterStation)Convert[PageModeStation];
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's PageModeVerticalPosition as a plain int, with no mapping.
        /// </summary>
        public virtual int GetPageModeVerticalPosition(string ConsumerID)
        {
            try
            {
                int value = 0;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    value = device.PageModeVerticalPosition;
                });
                return value;
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Passes the int straight to the device's PageModeVerticalPosition. Any range check is
        /// left to the device.
        /// </summary>
        public virtual void SetPageModeVerticalPosition(string ConsumerID,int PageModeVerticalPosition)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.PageModeVerticalPosition = PageModeVerticalPosition;
                });
            }
            catch (PosControlException e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UposException>(new UposException() { ErrorCode = (ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Handles a data event raised through the session. When the session has a consumer event
        /// port, a thread is run and joined. Otherwise the event args are stored on the session,
        /// the session's signal is raised and the handler waits for a response. Exceptions are
        /// logged and kept from propagating, and the handling flag is cleared on every exit path.
        /// </summary>
        protected override void SessionContext_ServiceDataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
        {
            try
            {
                // sender is read as the session context that raised the event. The same cast
                // appears again in finally because a local declared in the try block is out of
                // scope there.
                ISessionContext sessionContext = sender as ISessionContext;
                // UPOSEventHandlingOnGoing stays true for the whole handling. It is set back to
                // false in finally, whether the try block completes or one of the catches returns.
                sessionContext.UPOSEventHandlingOnGoing = true;
                // A non-null ConsumerEventPort selects the push route. Otherwise the event is
                // handed over through DeviceEventArgs and DeviceEventHappened.
                if (sessionContext.ConsumerEventPort != null)
                {
                    Thread th = new Thread(delegate()
                        {
                            // POSPrinterEvent has no DataEvent: a printer raises no data, so nothing is pushed.
                        });
                    // Start followed by Join makes the handler block until the thread ends, so the
                    // event call does not return before that work is done.
                    th.Start();
                    th.Join();
                }
                else
                {
                    // The args are stored before Signal, so a waiter woken by DeviceEventHappened
                    // finds DeviceEventArgs already set.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // Waits at most EventResponseTimeout for SetEventResponseCalled. The result of
                    // the wait is not used, because a data event carries nothing back to the
                    // device.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                // If an object is disposed during handling, the error is logged and the handler
                // returns normally to the code that raised the event.
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return;
            }
            catch (Exception ex)
            {
                // Any other error is also logged and not rethrown, so no exception thrown in the
                // try block leaves this handler.
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return;
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

        /// <summary>
        /// Handles a DirectIO event over the same two routes as the data event, but here a reply
        /// can flow back into e. On the port route, pos_DirectIO runs on its own thread and the
        /// handler joins it. On the other route, a response set within EventResponseTimeout is
        /// copied into e. If the wait times out, e keeps the Data and Object the device raised.
        /// </summary>
        protected override void SessionContext_ServiceDirectIOEvent(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    Thread th = new Thread(delegate()
                    {
                        // pos_DirectIO receives the original sender and event args, so changes it
                        // makes to e are seen by the code that raised the event once Join returns.
                        pos_DirectIO(sender, e);
                    });
                    th.Start();
                    th.Join();
                }
                else
                {
                    // The event args are stored before the signal, as in the data event, so a
                    // waiter reading DeviceEventArgs sees this event.
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    // e is changed only when the wait returns true, meaning the response arrived
                    // within EventResponseTimeout.
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        // The stored response is read as the WSPOS DirectIOData, the same type the
                        // DirectIO operation returns to callers.
                        DirectIOData response=sessionContext.DeviceEventResponse as DirectIOData;
                        e.Data=response.Data;
                        // Obj is decoded from ARTS binary with the session's settings, the reverse
                        // of the encoding applied to DirectIO results, so the device receives
                        // plain text.
                        e.Object=ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)response.Obj);
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                // If an object is disposed while the reply is awaited or copied, the error is
                // logged and the handler returns without changing the device's event further.
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return;
            }
            catch (Exception ex)
            {
                // Other errors are logged and swallowed. By that point e may already hold the
                // copied Data.
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return;
            }
            finally
            {
                // This finally clears the flag set at the start for every path through the
                // handler.
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
    }
}
