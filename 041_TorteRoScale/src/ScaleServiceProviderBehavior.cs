/*
 * Exposes a point-of-service scale as a WCF service. The scale calls shown here hand a delegate to
 * a session-aware wrapper, which runs it against the session's device after casting that device to
 * the library's Scale type. Device events go the other way: each handler pushes the event to the
 * callback proxy of each session that NotifyEventToAllClientWithAction visits. On a timeout or a
 * missing endpoint it retries once a second until delivery succeeds or the session closes. The
 * error and direct I/O handlers copy the client's answer back into the event arguments so the
 * device sees it. ScaleService supplies the description and versions, and reads a session timeout
 * check period from configuration.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Reflection;
using System.Collections.Concurrent;
using System.Configuration;
using UnifiedPOS.Scale.V1_3;

namespace TorteRo.Scale
{
    public partial class ScaleServiceProviderBehaviorCore : TorteRo.Common.ServiceProviderBehavior, UnifiedPOS.Scale.V1_3.Scale, IDisposable
    {
        #region Scale Members

        /// <summary>
        /// The result leaves the delegate through the captured local, so value stays null unless
        /// the delegate completes the device call inside DeviceOperationWithEventCheckAndTimeout.
        /// </summary>
        public Microsoft.PointOfService.WeightTareInfo ReadLiveWeightWithTare(int WeightData, decimal Tare, int Timeout)
        {
            Microsoft.PointOfService.WeightTareInfo value = null;
            DeviceOperationWithEventCheckAndTimeout((sessionContext) =>
            {
                value = ConcretizationDevice(sessionContext.Device).ReadLiveWeightWithTare(WeightData, Tare, Timeout);
            });
            return value;
        }

        public void SetPriceCalculationMode(int Mode)
        {
            DeviceOperationWithEventCheckAndTimeout((sessionContext) =>
            {
                // The int is cast straight to PriceCalculationMode. C# does not range-check enum
                // casts, so an undefined number reaches the device unchanged and only the device
                // can reject it.
                ConcretizationDevice(sessionContext.Device).SetPriceCalculationMode((Microsoft.PointOfService.PriceCalculationMode)Mode);
            });
        }

        public void SetSpecialTare(int Mode, int Data)
        {
            DeviceOperationWithEventCheckAndTimeout((sessionContext) =>
            {
                // Mode is cast to SpecialTare without a range check, and Data is passed through as
                // given.
                ConcretizationDevice(sessionContext.Device).SetSpecialTare((Microsoft.PointOfService.SpecialTare)Mode, Data);
            });
        }

        public void SetTarePriority(int Priority)
        {
            DeviceOperationWithEventCheckAndTimeout((sessionContext) =>
            {
                // Priority is cast to TarePriority without a range check, the same way
                // SetPriceCalculationMode casts its mode.
                ConcretizationDevice(sessionContext.Device).SetTarePriority((Microsoft.PointOfService.TarePriority)Priority);
            });
        }

        public void SetUnitPriceWithWeightUnit(decimal UnitPrice, int WeightUnit, int WeightNumerator, int weightDenominator)
        {
            DeviceOperationWithEventCheckAndTimeout((sessionContext) =>
            {
                // All four arguments are forwarded unchanged. The numerator and denominator are
                // passed separately and are not combined or validated here.
                ConcretizationDevice(sessionContext.Device).SetUnitPriceWithWeightUnit(UnitPrice, WeightUnit, WeightNumerator, weightDenominator);
            });
        }

        /// <summary>
        /// Sends a device data event to client sessions. A session with requested properties gets a
        /// DataContainedEvent carrying their current values, and its reply can re-enable data
        /// events on the device.
        /// </summary>
        void OnDataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
        {
            NotifyEventToAllClientWithAction<UnifiedPOS.ScaleEvents.V1_3.ScaleEvent>((sessionContext) =>
            {
                UnifiedPOS.ScaleEvents.V1_3.ScaleEvent proxy = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                //ServiceTimeout occurred
                bool flag = false;
                // Retry loop: a pass ends the loop unless a transient network failure sets flag,
                // and the closed-session check provides the only other exit on that path.
                do
                {
                    try
                    {
                        // Reset at the start of each pass so that a successful call leaves the
                        // loop after one pass.
                        flag = false;
                        #region Event send to client
                        //ScaleDataEvent client notify
                        if (sessionContext.EventRequestProperties == null)
                        {
                            // Without requested properties the client receives only the event id,
                            // timestamp and status.
                            proxy.DataEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                        }
                        else
                        {
                            Microsoft.PointOfService.Scale device = ConcretizationDevice(sessionContext.Device);
                            Type deviceType = device.GetType();

                            UnifiedPOS.ScaleEvents.V1_3.ParameterList propertyList = new UnifiedPOS.ScaleEvents.V1_3.ParameterList();
                            object propertyValue;
                            // One Add per requested name, in list order. GetProperty is
                            // case-sensitive by default, so each name must match a public property
                            // of the concrete device type exactly. A name that finds no property
                            // leads to an exception that the catch below treats as non-retryable.
                            foreach (string propertyName in sessionContext.EventRequestProperties)
                            {
                                propertyValue = deviceType.GetProperty(propertyName).GetValue(device, null);

                                propertyList.Add(propertyName, propertyValue);
                            }
                            // The client's reply decides what follow-up is done on the device.
                            UnifiedPOS.ScaleEvents.V1_3.DataContainedEventData dataContainedEventData = proxy.DataContainedEvent(
                                    sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status, propertyList);

                            if (dataContainedEventData.CallClearInputProperties)
                            {
                            }
                            if (dataContainedEventData.SetDataEventEnabled)
                            {
                                // Under UnifiedPOS rules the device clears DataEventEnabled when
                                // it delivers a data event. Setting it true again lets the next
                                // one through, and one session's reply is enough to do so.
                                device.DataEventEnabled = true;
                            }
                        }

                        #endregion
                    }
                    catch (Exception notifyException)
                    {
                        // Only timeouts and missing endpoints count as transient. Any other
                        // exception breaks out at once and is not rethrown from the action.
                        if (notifyException is TimeoutException || notifyException is System.ServiceModel.EndpointNotFoundException)
                        {
                            flag = true;
                            // Checked before sleeping, so a closed session stops the retries
                            // instead of waiting another second.
                            if (sessionContext.IsClosed)
                            {
                                logger(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                break;
                            }
                            logger(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            // Blocks the notifying thread for one second per failed attempt. There
                            // is no cap on attempts, so a session that stays open but unreachable
                            // keeps this loop running.
                            Thread.Sleep(1000);

                            // In a do-while, continue jumps to the condition, which is true here,
                            // so the call is attempted again.
                            continue;
                        }
                        break;
                    }

                } while (flag);
            });
        }

        /// <summary>
        /// Forwards a direct I/O event to client sessions. The client's returned Data and Obj are
        /// written back into the event arguments for the device to read.
        /// </summary>
        void OnDirectIOEvent(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
        {
            NotifyEventToAllClientWithAction<UnifiedPOS.ScaleEvents.V1_3.ScaleEvent>((sessionContext) =>
            {
                UnifiedPOS.ScaleEvents.V1_3.ScaleEvent proxy = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                //ServiceTimeout occurred
                bool flag = false;
                do
                {
                    try
                    {
                        flag = false;
                        #region Event send to client
                        // e.Object is cast to string. A non-string object throws
                        // InvalidCastException, which the catch treats as non-retryable.
                        string ObjData = (string)e.Object;
                        // How the object text is converted depends on whether the session uses a
                        // legacy service object and on its code page setting.
                        string HexStringObjData = HexStringToStringData(sessionContext.IsLegacySO, sessionContext.CodePageConversion, ObjData);
                        UnifiedPOS.ScaleEvents.V1_3.DirectIOData responsedata = proxy.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, HexStringObjData);
                        // Writing the reply into e passes the client's answer back to the device.
                        // If the action runs for several sessions, each successful reply replaces
                        // the previous one.
                        e.Data = responsedata.Data;
                        // The returned Obj goes through StringToHexStringData with the same
                        // session settings used for the outgoing text.
                        e.Object = StringToHexStringData(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)responsedata.Obj);

                        #endregion
                    }
                    catch (Exception notifyException)
                    {
                        if (notifyException is TimeoutException || notifyException is System.ServiceModel.EndpointNotFoundException)
                        {
                            flag = true;
                            if (sessionContext.IsClosed)
                            {
                                logger(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                break;
                            }
                            logger(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);

                            continue;
                        }
                        break;
                    }

                } while (flag);
            });
        }

        /// <summary>
        /// Forwards a device error to client sessions and stores the client's chosen ErrorResponse
        /// in the event arguments, which is how the device learns how to proceed.
        /// </summary>
        void OnErrorEvent(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
        {
            NotifyEventToAllClientWithAction<UnifiedPOS.ScaleEvents.V1_3.ScaleEvent>((sessionContext) =>
            {
                UnifiedPOS.ScaleEvents.V1_3.ScaleEvent proxy = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                //ServiceTimeout occurred
                bool flag = false;
                do
                {
                    try
                    {
                        flag = false;
                        #region Event send to client
                        // EventConvert maps the device library's ErrorCode, ErrorLocus and
                        // ErrorResponse values to the contract's enum types before the call.
                        UnifiedPOS.ScaleEvents.V1_3.ErrorResponse responsedata = proxy.ErrorEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, (UnifiedPOS.ScaleEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode], e.ErrorCodeExtended, (UnifiedPOS.ScaleEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus], (UnifiedPOS.ScaleEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);
                        // The client's ErrorResponse is mapped back through EventConvert. With
                        // several sessions, each successful reply overwrites e.ErrorResponse in
                        // turn.
                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[responsedata];
                        #endregion
                    }
                    catch (Exception notifyException)
                    {
                        if (notifyException is TimeoutException || notifyException is System.ServiceModel.EndpointNotFoundException)
                        {
                            flag = true;
                            if (sessionContext.IsClosed)
                            {
                                logger(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                // A closed session can no longer answer, so Clear is written as
                                // the response before giving up.
                                e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                break;
                            }
                            logger(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);

                            continue;
                        }
                        break;
                    }

                } while (flag);
            });
        }

        void OnDisabledDeviceControl(object sender, EventArgs e)
        {
            NotifyEventToAllClientWithAction<UnifiedPOS.ScaleEvents.V1_3.ScaleEvent>((sessionContext) =>
            {
                UnifiedPOS.ScaleEvents.V1_3.ScaleEvent proxy = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                //ServiceTimeout occurred
                bool flag = false;
                do
                {
                    try
                    {
                    }
                    catch (Exception notifyException)
                    {
                        if (notifyException is TimeoutException || notifyException is System.ServiceModel.EndpointNotFoundException)
                        {
                            flag = true;
                            if (sessionContext.IsClosed)
                            {
                                logger(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                break;
                            }
                            logger(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);

                            continue;
                        }
                        break;
                    }

                } while (flag);
            });
        }

        /// <summary>
        /// Sends only the status number. There is no reply to copy back, unlike in the error and
        /// direct I/O handlers.
        /// </summary>
        void OnStatusUpdateEvent(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
        {
            NotifyEventToAllClientWithAction<UnifiedPOS.ScaleEvents.V1_3.ScaleEvent>((sessionContext) =>
            {
                UnifiedPOS.ScaleEvents.V1_3.ScaleEvent proxy = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                //ServiceTimeout occurred
                bool flag = false;
                do
                {
                    try
                    {
                        flag = false;
                        #region Event send to client
                        proxy.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                        #endregion
                    }
                    catch (Exception notifyException)
                    {
                        if (notifyException is TimeoutException || notifyException is System.ServiceModel.EndpointNotFoundException)
                        {
                            flag = true;
                            if (sessionContext.IsClosed)
                            {
                                logger(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                break;
                            }
                            logger(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);

                            continue;
                        }
                        break;
                    }

                } while (flag);
            });
        }

        void OnEnabledDeviceControl(object sender, EventArgs e)
        {
            NotifyEventToAllClientWithAction<UnifiedPOS.ScaleEvents.V1_3.ScaleEvent>((sessionContext) =>
            {
                UnifiedPOS.ScaleEvents.V1_3.ScaleEvent proxy = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);

                //ServiceTimeout occurred
                bool flag = false;
                do
                {
                    try
                    {
                    }
                    catch (Exception notifyException)
                    {
                        if (notifyException is TimeoutException || notifyException is System.ServiceModel.EndpointNotFoundException)
                        {
                            flag = true;
                            if (sessionContext.IsClosed)
                            {
                                logger(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                break;
                            }
                            logger(MethodInfo.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                            Thread.Sleep(1000);

                            continue;
                        }
                        break;
                    }

                } while (flag);
            });
        }

        /// <summary>
        /// Returns the device's BinaryConversion as an int, carried out of the delegate through the
        /// captured local.
        /// </summary>
        protected int BinaryConversion()
        {
            int value = 0;
            WSPOSDeviceOperationWithClosedCheckAndTimeout((sessionContext) =>
            {
                // Only a legacy control object exposes BinaryConversion. A UnifiedPOS session
                // always reads 0.
                if (sessionContext.IsLegacySO)
                {
                    value = (int)((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion;
                }
                else
                {
                    // For UnifiedPOS
                    value = 0;
                }
            });
            return value;
        }

        /// <summary>
        /// For a non-legacy session the value is ignored and nothing is written. For a legacy one
        /// the int is cast to BinaryConversion without a range check.
        /// </summary>
        protected void BinaryConversion(int binaryConversion)
        {
            WSPOSDeviceOperationWithClosedCheckAndTimeout((sessionContext) =>
            {
                if (sessionContext.IsLegacySO)
                {
                    ((Microsoft.PointOfService.ILegacyControlObject)sessionContext.Device).BinaryConversion = (Microsoft.PointOfService.BinaryConversion)binaryConversion;
                }
            });
        }
        #endregion

    }

    /// <summary>
    /// One service instance serves every call, and WCF lets calls enter it concurrently. Contract
    /// calls and event notifications can therefore run on several threads at once against the same
    /// inherited state.
    /// </summary>
    [ServiceBehavior(
        Namespace = "http://www.nrf-arts.org/UnifiedPOS/Scale/",
        InstanceContextMode = InstanceContextMode.Single,
        ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ScaleService : ScaleServiceProviderBehaviorCore
    {

        #region - WS-POS Basic Interface: Device Definition infomation -

        /// <summary>
        /// WS-POS Basic Interface: Device Definition infomation
        /// *** !!! Attention !!! ***
        /// If you use the custom logic(e.g. WSPOSRetailManager) as provider instead of WSPOS, this field DeviceControlDescription needs to be changed.
        /// It is necessary this field equal CapManufacturer.
        /// </summary>
        /// <remarks>
        /// <para>Description of the UnifiedPOS device service object</para >
        /// <para>UPOS Version » any </para >
        /// </remarks>
        private const string DeviceControlDescription = "WS-POS Implementation POS for .net Scale Device";

        /// <summary>
        /// WS-POS Basic Interface: Device Definition infomation
        /// Specifies the Device Control version of UnifiedPOS.
        /// </summary>
        /// <remarks>
        /// <para>UnifiedPOS device service object version</para>
        /// <para>UPOS Version = 1.13 / 1.13.000 (UnifiedPOS1.13)</para>
        /// </remarks>
        private static UnifiedPOS.Scale.V1_3.UposVersion _deviceControlVersion = new UnifiedPOS.Scale.V1_3.UposVersion { Major = 1, Minor = 13, Build = 0 };

        /// <summary>
        /// WS-POS Basic Interface: Device Definition infomation
        /// Specifies the version of WS-POS.
        /// </summary>
        /// <remarks>
        /// <para>WS-POS supporting version</para>
        /// <para>WS-POS Version = 1.2.1 / 1.2.1.000 (WS-POS1.2.1)</para>
        /// </remarks>
        private static UnifiedPOS.Scale.V1_3.UposVersion _wsposVersion = new UnifiedPOS.Scale.V1_3.UposVersion { Major = 1, Minor = 2, Build = 1 };
        #endregion

        /// <summary>
        /// The timeout check period comes from the ScaleService_ProviderSessionTimeoutCheckPeriod
        /// app setting when the helper finds that key, and is 1 otherwise. int.Parse throws
        /// FormatException for non-numeric text, so a malformed setting stops the service from
        /// being constructed.
        /// </summary>
        public ScaleService()
            : base(
                DeviceControlDescription,
                _deviceControlVersion,
                _wsposVersion,
                (TorteRo.Common.StringArrayContainsHelper.Contains(
                    ConfigurationManager.AppSettings.AllKeys, "ScaleService_ProviderSessionTimeoutCheckPeriod")) 
                    ? int.Parse(ConfigurationManager.AppSettings["ScaleService_ProviderSessionTimeoutCheckPeriod"])
                    : 1
            )
        {
        }
    }
}
