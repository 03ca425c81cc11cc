using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using UnifiedPOS;
using UnifiedPOS.POSPrinter.V1_3;
using TorteRo.Common;
using System.Reflection;
using PosControlException = Microsoft.PointOfService.PosControlException;
using PosPrinter = Microsoft.PointOfService.PosPrinter;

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
        public virtual void PrintNormal(string ConsumerID,PrinterStation Station,string Data)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.PrintNormal((Microsoft.PointOfService.PrinterStation)Convert[Station],Data);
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

        public virtual void PrintTwoNormal(string ConsumerID,PrinterStation Station,string Data1,string Data2)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.PrintTwoNormal((Microsoft.PointOfService.PrinterStation)Convert[Station],Data1,Data2);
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

        public virtual void SetBitmap(string ConsumerID,int BitmapNumber,PrinterStation Station,string FileName,int Width,int Alignment)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                PosPrinter device = ConcretizationDevice(sessionContext.Device);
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

        public virtual void SetLogo(string ConsumerID,PrinterLogoLocation Location,string Data)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.SetLogo((Microsoft.PointOfService.PrinterLogoLocation)Convert[Location],Data);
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

        public virtual void ValidateData(string ConsumerID,PrinterStation Station,string Data)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.ValidateData((Microsoft.PointOfService.PrinterStation)Convert[Station],Data);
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

        public virtual DirectIOData DirectIO(string ConsumerID,int Command,int Data,object Obj)
        {
            try
            {
                Microsoft.PointOfService.DirectIOData value = new Microsoft.PointOfService.DirectIOData();
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    value = device.DirectIO(Command,Data,ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Obj));
                });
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

        public virtual void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.ResetStatistics((string)StatisticsBuffer);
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

        public virtual string RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                string res = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    res = device.RetrieveStatistics((string)StatisticsBuffer);
                });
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

        public virtual void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate()
                {
                    PosPrinter device = ConcretizationDevice(sessionContext.Device);
                    device.UpdateStatistics((string)StatisticsBuffer);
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

        public virtual CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                CompareFirmwareResult result=CompareFirmwareResult.Unknown;
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, delegate(string localFirmwareFileName)
                {
                    result = (CompareFirmwareResult)GetSessionContext(ConsumerID).Device.CompareFirmwareVersion(localFirmwareFileName);
                });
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

        public virtual void UpdateFirmware(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, delegate(string localFirmwareFileName)
                {
                    GetSessionContext(ConsumerID).Device.UpdateFirmware(localFirmwareFileName);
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

        public virtual UposVersion GetWSPOSVersion()
        {
            return _wsposVersion;
        }

        protected override void SessionContext_ServiceDataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
        {
            try
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                    Thread th = new Thread(delegate()
                        {
                            OperationContextScope consumerScope = new OperationContextScope((IClientChannel)sessionContext.ConsumerEventPort);
                            DataEventArgs obj = new DataEventArgs();
                            sessionContext.ConsumerEventPort.DataEvent(sessionContext.ConsumerID, obj);
                        });
                    th.Start();
                    th.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (ObjectDisposedException ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return;
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return;
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }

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
                        OperationContextScope consumerScope = new OperationContextScope((IClientChannel)sessionContext.ConsumerEventPort);
                        DirectIOEventArgs obj = new DirectIOEventArgs();
                        obj.Command = e.Command;
                        obj.Data = e.Data;
                        obj.Object = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object);
                        sessionContext.ConsumerEventPort.DirectIOEvent(sessionContext.ConsumerID, obj);
                        e.Data = obj.Data;
                        e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)obj.Object);
                    });
                    th.Start();
                    th.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    sessionContext.DeviceEventHappened.Signal();
                    if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                    {
                        DirectIOData response=sessionContext.DeviceEventResponse as DirectIOData;
                        e.Data=response.Data;
                        e.Object=ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)response.Obj);
                    }
                }
            }
            catch (ObjectDisposedException ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return;
            }
            catch (Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                return;
            }
            finally
            {
                ISessionContext sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
    }
}
