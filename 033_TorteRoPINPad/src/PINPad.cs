using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Configuration;
using System.Reflection;


using UnifiedPOS.PINPad.V1_3;
using UnifiedPOS.PINPadEvents.V1_3;

using Microsoft.PointOfService;
using TorteRo.Common;
using TorteRo.Common.WorkerThreadHolder;

namespace TorteRo.PINPad
{
    public partial class PINPadServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.PINPad.V1_3.PINPad, IDisposable
    {
        #region Service method

        public void ClaimDevice(string ConsumerID, int Timeout)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            // The delegate runs on the session's device worker thread; every method here reads
            // results captured by the delegate after this call returns.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    ConcretizationDevice(sessionContext.Device).Claim(Timeout);
                });
        }

        public UnifiedPOS.PINPad.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // A non-string Obj throws InvalidCastException here. The string is converted
                    // with the session's legacy and code page settings on the way in, and
                    // converted back with ForWS on the way out.
                    string targetObject = (string)Obj;
                    string convertedObject = ConvertTargetStringForNET(sessionContext.IsLegacySO, sessionContext.CodePageConversion, targetObject);
                    value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, convertedObject);
                });

            UnifiedPOS.PINPad.V1_3.DirectIOData result = new UnifiedPOS.PINPad.V1_3.DirectIOData();
            result.Data = value.Data;
            result.Obj = ConvertTargetStringForWS(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object);
            return result;
        }

        public void EndFirmwareUpdate(string ConsumerID)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Events are frozen while the update ends and the device is released, and the
                    // previous setting is put back after. If any step throws, the last line is
                    // skipped and FreezeEvents stays true.
                    bool previousFreezeEvents = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
                    OnEndFirmwareUpdate(sessionContext);
                    ConcretizationDevice(sessionContext.Device).Release();
                    OnPostEndFirmwareUpdate(sessionContext);
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = previousFreezeEvents;
                });
        }

        public void ResetStatistics(string ConsumerID, UnifiedPOS.PINPad.V1_3.StatisticList StatisticsBuffer)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    Microsoft.PointOfService.PinPad device = ConcretizationDevice(sessionContext.Device);

                    List<string> names = new List<string>();
                    foreach (UnifiedPOS.PINPad.V1_3.Statistic stat in StatisticsBuffer)
                    {
                        names.Add(stat.Name);
                    }

                    // The number of names chooses the overload. Zero names resets every statistic.
                    // One name may be a category name (ALLDEVICESTATS, "M_" or "U_") or a single
                    // statistic. Two or more are passed as an array, where category names are not
                    // expanded.
                    switch (names.Count)
                    {
                        case 0:
                            device.ResetStatistics();
                            break;
                        case 1:
                            string name = names[0];
                            switch (name)
                            {
                                case ALLDEVICESTATS:
                                    device.ResetStatistics( StatisticCategories.All );
                                    break;
                                case "M_":
                                    device.ResetStatistics(StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    device.ResetStatistics(StatisticCategories.Unified);
                                    break;
                                default:
                                    device.ResetStatistic(name);
                                    break;
                            }
                            break;
                        default:
                            device.ResetStatistics(names.ToArray());
                            break;
                    }
                });
        }

        public string RetrieveStatistics(string ConsumerID, UnifiedPOS.PINPad.V1_3.StatisticList StatisticsBuffer)
        {
            string res = null;
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    Microsoft.PointOfService.PinPad device = ConcretizationDevice(sessionContext.Device);

                    List<string> names = new List<string>();
                    foreach (UnifiedPOS.PINPad.V1_3.Statistic stat in StatisticsBuffer)
                    {
                        names.Add(stat.Name);
                    }

                    // Same dispatch as ResetStatistics: no names retrieves all, one name may be a
                    // category, and several go through the array overload.
                    switch (names.Count)
                    {
                        case 0:
                            res = device.RetrieveStatistics();
                            break;
                        case 1:
                            string name = names[0];
                            switch (name)
                            {
                                case ALLDEVICESTATS:
                                    res = device.RetrieveStatistics(StatisticCategories.All);
                                    break;
                                case "M_":
                                    res = device.RetrieveStatistics(StatisticCategories.Manufacturer);
                                    break;
                                case "U_":
                                    res = device.RetrieveStatistics(StatisticCategories.Unified);
                                    break;
                                default:
                                    res = device.RetrieveStatistic(name);
                                    break;
                            }
                            break;
                        default:
                            res = device.RetrieveStatistics(names.ToArray());
                            break;
                    }
                });

            return res;
        }

        public void UpdateStatistics(string ConsumerID, UnifiedPOS.PINPad.V1_3.StatisticList StatisticsBuffer)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    Microsoft.PointOfService.PinPad device = ConcretizationDevice(sessionContext.Device);

                    List<Microsoft.PointOfService.Statistic> stats = new List<Microsoft.PointOfService.Statistic>();

                    foreach (UnifiedPOS.PINPad.V1_3.Statistic stat in StatisticsBuffer)
                    {
                        stats.Add(new Microsoft.PointOfService.Statistic(stat.Name, stat.Value));
                    }

                    // An empty list still goes through the array overload, as an empty array. A
                    // single category name applies its value to the whole category.
                    switch (stats.Count)
                    {
                        case 0:
                            device.UpdateStatistics(stats.ToArray());
                            break;
                        case 1:
                            Microsoft.PointOfService.Statistic stat = stats[0];
                            string name = stat.Name;
                            switch (name)
                            {
                                case ALLDEVICESTATS:
                                    device.UpdateStatistics( StatisticCategories.All , stat.Value );
                                    break;
                                case "M_":
                                    device.UpdateStatistics(StatisticCategories.Manufacturer, stat.Value);
                                    break;
                                case "U_":
                                    device.UpdateStatistics(StatisticCategories.Unified, stat.Value);
                                    break;
                                default:
                                    device.UpdateStatistic(stat.Name, stat.Value);
                                    break;
                            }
                            break;
                        default:
                            device.UpdateStatistics(stats.ToArray());
                            break;
                    }
                });
        }

        public UnifiedPOS.PINPad.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, String tempFileName)
        {
            UnifiedPOS.PINPad.V1_3.CompareFirmwareResult result = default(UnifiedPOS.PINPad.V1_3.CompareFirmwareResult);
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // The temp file is recorded before the device call, so it is still deleted at
                    // close if the comparison throws.
                    sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                    // Convert maps the device's comparison result to the web-service enum.
                    result = (UnifiedPOS.PINPad.V1_3.CompareFirmwareResult)Convert[ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)];
                });

            return result;
        }

        public void UpdateFirmware(string ConsumerID, String tempFileName)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // The name is recorded before the update starts, so a failed update still
                    // leaves the file to be deleted at close.
                    sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                    ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
                });
        }

        #endregion Service method

        #region Event method

        protected override void OnDataEvent(object sender, DataEventArgs e)
        {
            // Each handler sends the event to every session, one after another, on the thread that
            // raised it. A session that keeps timing out holds back delivery to the sessions after
            // it until it succeeds or closes.
            List<ISessionContext> sessionContextCol = GetDuplicatedSessionContext();

            foreach (ISessionContext sessionContext in sessionContextCol)
            {
                PINPadEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                bool retry = false;
                do
                {
                    retry = false;
                    try
                    {
                        // Sessions that asked for property values get DataContainedEvent with the
                        // values attached; all others get the plain DataEvent.
                        if (sessionContext.EventRequestProperties != null)
                        {
                            Microsoft.PointOfService.PinPad device = ConcretizationDevice(sessionContext.Device);
                            Type deviceType = ((object)device).GetType();

                            UnifiedPOS.PINPadEvents.V1_3.ParameterList parameterList = new UnifiedPOS.PINPadEvents.V1_3.ParameterList();

                            // The properties are read again on every retry, so the consumer gets
                            // their values at the time of the attempt that succeeds.
                            foreach (string propertyName in sessionContext.EventRequestProperties)
                            {
                                // GetProperty works on the runtime type of the device object, so
                                // every requested name must be a public property of it. A name it
                                // lacks gives null, and the exception that follows ends delivery
                                // to this session without a retry.
                                object propertyValue = deviceType.GetProperty(propertyName).GetValue(device, null);
                                parameterList.Add(propertyName, propertyValue);
                            }

                            DataContainedEventData eventValue = eventPort.DataContainedEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status, parameterList);

                            // The consumer's reply decides whether input properties are cleared
                            // and whether data events are re-enabled. Neither happens unless a
                            // reply is returned.
                            if (eventValue.CallClearInputProperties)
                            {
                                device.ClearInputProperties();
                            }
                            if (eventValue.SetDataEventEnabled)
                            {
                                device.DataEventEnabled = true;
                            }
                        }
                        else
                        {
                            eventPort.DataEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                        }
                    }
                    catch (Exception b)
                    {
                        // Only these two network failures are retried, with no limit, until the
                        // session closes; any other exception ends delivery to this session, and
                        // the loop goes on to the next one.
                        if (b is TimeoutException || b is EndpointNotFoundException)
                        {
                            retry = true;
                            if (sessionContext.IsClosed)
                            {
                                LogError(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                break;
                            }
                            LogError(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            // In a do-while, continue jumps to the condition, and retry is true
                            // here, so the same call is sent again.
                            continue;
                        }
                        break;
                    }
                } while (retry);
            }
        }

        protected override void OnDirectIOEvent(object sender, DirectIOEventArgs e)
        {
            List<ISessionContext> sessionContextCol = GetDuplicatedSessionContext();

            foreach (ISessionContext sessionContext in sessionContextCol)
            {
                PINPadEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                bool retry = false;
                do
                {
                    retry = false;
                    try
                    {
                        string targetObject = (string)e.Object;
                        string convertedObject = ConvertTargetStringForNET(sessionContext.IsLegacySO, sessionContext.CodePageConversion, targetObject);
                        // Each session receives e.Data and e.Object as the previous session left
                        // them, because every reply overwrites them before the next session is
                        // sent the event; the device sees only the last reply.
                        UnifiedPOS.PINPadEvents.V1_3.DirectIOData retValue = eventPort.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, convertedObject);
                        e.Data = retValue.Data;
                        e.Object = ConvertTargetStringForWS(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)retValue.Obj);
                    }
                    catch (Exception b)
                    {
                        if (b is TimeoutException || b is EndpointNotFoundException)
                        {
                            retry = true;
                            if (sessionContext.IsClosed)
                            {
                                LogError(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                break;
                            }
                            LogError(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            continue;
                        }
                        break;
                    }
                } while (retry);
            }
        }

        protected override void OnErrorEvent(object sender, DeviceErrorEventArgs e)
        {
            List<ISessionContext> sessionContextCol = GetDuplicatedSessionContext();

            foreach (ISessionContext sessionContext in sessionContextCol)
            {
                PINPadEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                bool retry = false;
                do
                {
                    retry = false;
                    try
                    {
                        // The ErrorResponse sent here is whatever the previous session in the loop
                        // returned, because each reply overwrites e.ErrorResponse; the last
                        // session to answer decides the device's response.
                        UnifiedPOS.PINPadEvents.V1_3.ErrorResponse retValue = eventPort.ErrorEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, (UnifiedPOS.PINPadEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode], e.ErrorCodeExtended, (UnifiedPOS.PINPadEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus], (UnifiedPOS.PINPadEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);
                        // EventConvert maps between the device's enums and the web-service enums
                        // in both directions.
                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[retValue];
                    }
                    catch (Exception b)
                    {
                        if (b is TimeoutException || b is EndpointNotFoundException)
                        {
                            retry = true;
                            if (sessionContext.IsClosed)
                            {
                                LogError(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                // A closed session answers Clear in place of a reply, so the
                                // device does not keep a response this session never gave.
                                e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                break;
                            }
                            LogError(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            continue;
                        }
                        break;
                    }
                } while (retry);
            }
        }

        protected override void OnOverrunEvent(object sender, EventArgs e)
        {
            List<ISessionContext> sessionContextCol = GetDuplicatedSessionContext();

            foreach (ISessionContext sessionContext in sessionContextCol)
            {
                PINPadEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                bool retry = false;
                do
                {
                    retry = false;
                    try
                    {
                        // The overrun notice carries only the consumer and device names, with no
                        // event id or timestamp.
                        eventPort.OverrunEvent(sessionContext.ConsumerID, sessionContext.Device.ToString());
                    }
                    catch (Exception b)
                    {
                        if (b is TimeoutException || b is EndpointNotFoundException)
                        {
                            retry = true;
                            if (sessionContext.IsClosed)
                            {
                                LogError(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                break;
                            }
                            LogError(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            continue;
                        }
                        break;
                    }
                } while (retry);
            }
        }

        protected override void OnStatusUpdateEvent(object sender, StatusUpdateEventArgs e)
        {
            List<ISessionContext> sessionContextCol = GetDuplicatedSessionContext();

            foreach (ISessionContext sessionContext in sessionContextCol)
            {
                PINPadEvent eventPort = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                bool retry = false;
                do
                {
                    retry = false;
                    try
                    {
                        eventPort.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                    }
                    catch (Exception b)
                    {
                        if (b is TimeoutException || b is EndpointNotFoundException)
                        {
                            retry = true;
                            if (sessionContext.IsClosed)
                            {
                                LogError(MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                break;
                            }
                            LogError(MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            continue;
                        }
                        break;
                    }
                } while (retry);
            }
        }

        #endregion Event method

        #region property process method 
        
        private int getBinaryConversion(string ConsumerID)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);
            int value = 0;

            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // Only legacy service objects have a BinaryConversion setting; other sessions
                    // always report 0.
                    if (sessionContext.IsLegacySO)
                    {
                        value = (int)((ILegacyControlObject)sessionContext.Device).BinaryConversion;
                    }
                    else
                    {
                        value = 0;
                    }
                });

            return value;
        }
        
        private void setBinaryConversion(string ConsumerID, int binaryConversion)
        {
            ISessionContext sessionContext = GetSessionContext(ConsumerID);

            sessionContext.DeviceThread.ExecuteOnWorkerThread(
                delegate()
                {
                    // For sessions that are not legacy, the value is ignored without an error.
                    if (sessionContext.IsLegacySO)
                    {
                        ((ILegacyControlObject)sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion;
                    }
                });
        }
        
         #endregion property process method 
        
    }

    /// <summary>
    /// One instance serves every client, and calls can run at the same time, so shared state in
    /// this class is reached from several threads at once.
    /// </summary>
    [ServiceBehavior(Namespace = "http://www.nrf-arts.org/UnifiedPOS/PINPad/", ConcurrencyMode = ConcurrencyMode.Multiple, InstanceContextMode = InstanceContextMode.Single)]
    public class PINPadService : PINPadServiceProviderBehaviorCore
    {
        #region Constructor

        /// <summary>
        /// Reported to clients as the device control version 1.13.0; the WS-POS version is 1.2.1.
        /// </summary>
        private static UnifiedPOS.PINPad.V1_3.UposVersion _deviceControlVersion = new UnifiedPOS.PINPad.V1_3.UposVersion() { Major = 1, Minor = 13, Build = 0 };
        private static UnifiedPOS.PINPad.V1_3.UposVersion _wsposVersion = new UnifiedPOS.PINPad.V1_3.UposVersion() { Major = 1, Minor = 2, Build = 1 };

        private const string DeviceControlDescription = "WS-POS Implementation POS for .net PINPad Device";

        public PINPadService()
            : base(
                DeviceControlDescription,
                _deviceControlVersion,
                _wsposVersion,
                StringArrayContainsHelper.Contains(ConfigurationManager.AppSettings.AllKeys, "PINPadService_ProviderSessionTimeoutCheckPeriod") ? int.Parse(ConfigurationManager.AppSettings["PINPadService_ProviderSessionTimeoutCheckPeriod"]) : 1)
        {
        }

        #endregion Constructor

    }
}
