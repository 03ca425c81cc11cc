/*
 * Exposes a Microsoft.PointOfService SmartCardRW device through the UnifiedPOS SmartCardRW V1_3
 * service interface. Every property and method first gets the caller's session context, then runs
 * the device access inside a delegate given to that session's DeviceThread.ExecuteOnWorkerThread,
 * handing results back through captured locals. Enum values cross between the two namespaces
 * through the Convert indexer. Byte and string payloads pass through conversion helpers keyed on
 * the session's IsLegacySO and CodePageConversion settings. Incoming data events are queued in
 * dataQueue, and one asynchronous callback at a time drains them and fires each to the session.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.PointOfService;
using UnifiedPOS.SmartCardRW.V1_3;
using TorteRo.Common;
namespace TorteRo.SmartCardRW
{
    public partial class SmartCardRWServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.SmartCardRW.V1_3.SmartCardRW, System.IDisposable
    {
         #region Constructor

        /// <summary>
        /// Use initial setting.
        /// </summary>
        protected SmartCardRWServiceProviderBehaviorCore() : base() { }

        /// <summary>
        /// Use initial setting and setting for base side ServiceObject.
        /// </summary>
        /// <param name="typeProxy">Whether type proxy is valid.</param>
        /// <param name="typeStub">Whether type stub is valid.</param>
        /// <param name="deviceSharable">Whether device sharable attribute is valid.</param>
        /// <param name="setting">Dictionary as setting.</param>
        /// <param name="deviceCommon">Whether it is base side ServiceObject.</param>
        protected SmartCardRWServiceProviderBehaviorCore(
            bool typeProxy, 
            bool typeStub, 
            DePackagingSoapMessageDelegate depackaging, 
            DePackagingSoapMessageDelegate legacyDepackaging, 
            PackagingSoapMessageDelegate packaging, 
            PackagingSoapMessageDelegate legacyPackaging, 
            bool deviceSharable, 
            System.Collections.IDictionary setting,
            bool deviceCommon)
            : base(typeProxy, typeStub, depackaging, legacyDepackaging, packaging, legacyPackaging, deviceSharable, setting, deviceCommon) { }

        #endregion

        #region Property

        /// <summary>
        /// Reads the device's TransmissionProtocol enum on the session's worker thread and returns
        /// it cast to its underlying int.
        /// </summary>
        public int DeviceTransmissionProtocol
        {
            get
            {
                ISessionContext sessionContext = this.GetSessionContext();
                // Starts at 0 and is returned only after ExecuteOnWorkerThread comes back, so a
                // delegate that never assigns it yields 0.
                int value = 0;
                // The delegate writes into the captured local, which is how the result gets from
                // the worker thread back to this getter; every getter below uses the same pattern.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (int)this.ConcretizationDevice(sessionContext.Device).TransmissionProtocol;
                });
                return value;
            }
        }

        /// <summary>
        /// Maps the device's CapPowerReporting to the UnifiedPOS enum through the Convert indexer;
        /// the cast succeeds only if the entry found there is a UnifiedPOS PowerReporting value.
        /// </summary>
        public UnifiedPOS.SmartCardRW.V1_3.PowerReporting DeviceCapPowerReporting
        {
            get
            {
                ISessionContext sessionContext = this.GetSessionContext();
                UnifiedPOS.SmartCardRW.V1_3.PowerReporting value = (UnifiedPOS.SmartCardRW.V1_3.PowerReporting)Convert[this.ConcretizationDevice(sessionContext.Device).CapPowerReporting];
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (UnifiedPOS.SmartCardRW.V1_3.PowerReporting)Convert[this.ConcretizationDevice(sessionContext.Device).CapPowerReporting];
                });
                return value;
            }
        }

        /// <summary>
        /// Passes the device's boolean capability straight through, with false as the starting
        /// value.
        /// </summary>
        public bool DeviceCapStatisticsReporting
        {
            get
            {
                ISessionContext sessionContext = this.GetSessionContext();
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
                });
                return value;
            }
        }

        public bool DeviceCapUpdateStatistics
        {
            get
            {
                ISessionContext sessionContext = this.GetSessionContext();
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
                });
                return value;
            }
        }

        /// <summary>
        /// Returns the device's CheckHealthText, which holds the result text of the last
        /// DeviceCheckHealth call on the device; null is the starting value.
        /// </summary>
        public string DeviceCheckHealthText
        {
            get
            {
                ISessionContext sessionContext = this.GetSessionContext();
                string value = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CheckHealthText;
                });
                return value;
            }
        }

        /// <summary>
        /// Reports the device's own Claimed flag as read on the worker thread. DeviceSharedClaim
        /// below bases its result on the same flag.
        /// </summary>
        public bool DeviceClaimed
        {
            get
            {
                ISessionContext sessionContext = this.GetSessionContext();
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = this.ConcretizationDevice(sessionContext.Device).Claimed;
                });
                return value;
            }
        }

        /// <summary>
        /// The getter reads the device directly, but the setter may only record the value without
        /// writing it to the device (see below).
        /// </summary>
        public bool DeviceDeviceEnabled
        {
            get
            {
                ISessionContext sessionContext = this.GetSessionContext();
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = this.ConcretizationDevice(sessionContext.Device).DeviceEnabled;
                });
                return value;
            }
            set
            {
                // The requested value is recorded under the property's name before anything else,
                // so it is kept even when the device is not written below.
                this.SetPendingPropertyValue("DeviceDeviceEnabled", value);
                // When ContainsDeviceProperty reports this name, the setter stops here and this
                // call leaves the device's DeviceEnabled unchanged.
                if (this.ContainsDeviceProperty("DeviceDeviceEnabled")) return;
                ISessionContext sessionContext = this.GetSessionContext();
                // Copies value into a local that the delegate captures and assigns to the device
                // on the worker thread.
                bool DeviceEnabled = value;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    this.ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
                });
            }
        }

        /// <summary>
        /// Same record-then-maybe-write pattern as DeviceDeviceEnabled, keyed on
        /// "DeviceFreezeEvents".
        /// </summary>
        public bool DeviceFreezeEvents
        {
            get
            {
                ISessionContext sessionContext = this.GetSessionContext();
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = this.ConcretizationDevice(sessionContext.Device).FreezeEvents;
                });
                return value;
            }
            set
            {
                this.SetPendingPropertyValue("DeviceFreezeEvents", value);
                if (this.ContainsDeviceProperty("DeviceFreezeEvents")) return;
                ISessionContext sessionContext = this.GetSessionContext();
                bool FreezeEvents = value;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    this.ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
                });
            }
        }

        /// <summary>
        /// Readable and writable; Convert maps PowerNotify in one direction for the getter and the
        /// other for the setter.
        /// </summary>
        public UnifiedPOS.SmartCardRW.V1_3.PowerNotification DevicePowerNotify
        {
            get
            {
                ISessionContext sessionContext = this.GetSessionContext();
                UnifiedPOS.SmartCardRW.V1_3.PowerNotification value = (UnifiedPOS.SmartCardRW.V1_3.PowerNotification)Convert[this.ConcretizationDevice(sessionContext.Device).PowerNotify];
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (UnifiedPOS.SmartCardRW.V1_3.PowerNotification)Convert[this.ConcretizationDevice(sessionContext.Device).PowerNotify];
                });
                return value;
            }
            set
            {
                // Stores the UnifiedPOS enum value, not the converted device value, under
                // "DevicePowerNotify".
                this.SetPendingPropertyValue("DevicePowerNotify", value);
                if (this.ContainsDeviceProperty("DevicePowerNotify")) return;
                ISessionContext sessionContext = this.GetSessionContext();
                UnifiedPOS.SmartCardRW.V1_3.PowerNotification PowerNotify = value;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // Convert is used in reverse here, mapping the UnifiedPOS value to
                    // Microsoft.PointOfService.PowerNotification before assignment.
                    this.ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)Convert[PowerNotify];
                });
            }
        }

        /// <summary>
        /// Read-only; the device's PowerState is mapped through Convert into the UnifiedPOS enum.
        /// </summary>
        public UnifiedPOS.SmartCardRW.V1_3.PowerState DevicePowerState
        {
            get
            {
                ISessionContext sessionContext = this.GetSessionContext();
                UnifiedPOS.SmartCardRW.V1_3.PowerState value = (UnifiedPOS.SmartCardRW.V1_3.PowerState)Convert[this.ConcretizationDevice(sessionContext.Device).PowerState];
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (UnifiedPOS.SmartCardRW.V1_3.PowerState)Convert[this.ConcretizationDevice(sessionContext.Device).PowerState];
                });
                return value;
            }
        }

        /// <summary>
        /// Maps the device's State (closed, idle, busy or error in
        /// Microsoft.PointOfService.ControlState) to the UnifiedPOS ControlState through Convert.
        /// </summary>
        public UnifiedPOS.SmartCardRW.V1_3.ControlState DeviceState
        {
            get
            {
                ISessionContext sessionContext = this.GetSessionContext();
                UnifiedPOS.SmartCardRW.V1_3.ControlState value = (UnifiedPOS.SmartCardRW.V1_3.ControlState)Convert[this.ConcretizationDevice(sessionContext.Device).State];
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = (UnifiedPOS.SmartCardRW.V1_3.ControlState)Convert[this.ConcretizationDevice(sessionContext.Device).State];
                });
                return value;
            }
        }

        /// <summary>
        /// Tells callers whether DeviceCompareFirmwareVersion is backed by the device; false is the
        /// starting value.
        /// </summary>
        public bool DeviceCapCompareFirmwareVersion
        {
            get
            {
                ISessionContext sessionContext = this.GetSessionContext();
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
                });
                return value;
            }
        }

        /// <summary>
        /// Tells callers whether DeviceUpdateFirmware is backed by the device; false is the
        /// starting value.
        /// </summary>
        public bool DeviceCapUpdateFirmware
        {
            get
            {
                ISessionContext sessionContext = this.GetSessionContext();
                bool value = false;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
                });
                return value;
            }
        }

        public string DeviceServiceObjectDescription
        {
            get
            {
                ISessionContext sessionContext = this.GetSessionContext();
                string value = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = this.ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                });
                return value;
            }
        }

        /// <summary>
        /// Returns the device's ServiceObjectVersion object as read on the worker thread; null is
        /// the starting value.
        /// </summary>
        public Version DeviceServiceObjectVersion
        {
            get
            {
                ISessionContext sessionContext = this.GetSessionContext();
                Version value = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = this.ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                });
                return value;
            }
        }

        public string DeviceDeviceDescription
        {
            get
            {
                ISessionContext sessionContext = this.GetSessionContext();
                string value = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = this.ConcretizationDevice(sessionContext.Device).DeviceDescription;
                });
                return value;
            }
        }

        /// <summary>
        /// Returns the device's DeviceName as read on the worker thread; null is the starting
        /// value.
        /// </summary>
        public string DeviceDeviceName
        {
            get
            {
                ISessionContext sessionContext = this.GetSessionContext();
                string value = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    value = this.ConcretizationDevice(sessionContext.Device).DeviceName;
                });
                return value;
            }
        }

        /// <summary>
        /// Validates each requested name against the device's properties and stores the accepted
        /// names on the session for later use when data events are built.
        /// </summary>
        public void DeviceSetEventRequestProperties(UnifiedPOS.SmartCardRW.V1_3.PropertyNameList list)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                Microsoft.PointOfService.SmartCardRW device = this.ConcretizationDevice(sessionContext.Device);
                Type type = device.GetType();
                // A fresh list replaces any earlier selection before validation starts, so an
                // earlier selection is lost even if this call fails.
                sessionContext.EventRequestProperties = new List<string>();

                foreach (var propertyName in list)
                {
                    // Type.GetProperty(string) looks up a public property by exact, case-sensitive
                    // name on the device's runtime type, so properties of a derived device class
                    // are accepted too.
                    PropertyInfo propertyInfo = type.GetProperty(propertyName);
                    if (propertyInfo == null)
                    {
                        // One bad name drops the whole selection: for ["Claimed", "Foo"],
                        // "Claimed" is added, "Foo" fails, the session's list becomes null and the
                        // exception reaches the caller.
                        sessionContext.EventRequestProperties = null;
                        throw new ArgumentException("Device does not have the specified property:" + propertyName);
                    }

                    sessionContext.EventRequestProperties.Add(propertyName);
                }
            });
        }

        #endregion

        #region Method

        #region Device Common Method

        /// <summary>
        /// Open and Close hand off entirely to DoOpen and DoClose.
        /// </summary>
        public override void Open()
        {
            this.DoOpen();
        }

        public override void Close()
        {
            this.DoClose();
        }

        #endregion

        #region Device Management Method

        /// <summary>
        /// Does not claim the device; it only reports who holds it. If the device's Claimed flag is
        /// true, claimedConsumerID is this session's Id, otherwise null.
        /// </summary>
        public void DeviceSharedClaim(int timeout, out string claimedConsumerID)
        {
            // The Id is taken before the worker-thread call so the delegate can hand it out
            // without looking up the session again.
            string id = this.GetSessionContext().Id;
            ISessionContext sessionContext = this.GetSessionContext();

            string _claimedConsumerID = null;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                if (this.ConcretizationDevice(sessionContext.Device).Claimed)
                {
                    _claimedConsumerID = id;
                }
            });
            claimedConsumerID = _claimedConsumerID;
        }

        /// <summary>
        /// Disposes the session's device through DisposeDevice on the worker thread.
        /// </summary>
        public void DeviceDetachEvents(Microsoft.PointOfService.DeviceStatus status)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.DisposeDevice(sessionContext);
            });
        }
        #endregion

        #region Device Specific Method

        /// <summary>
        /// ClearInput, ClearInputProperties and ClearOutput are forwarded unchanged to the device
        /// on the worker thread.
        /// </summary>
        public void DeviceClearInput()
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).ClearInput();
            });
        }

        public void DeviceClearInputProperties()
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).ClearInputProperties();
            });
        }

        public void DeviceClearOutput()
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).ClearOutput();
            });
        }

        /// <summary>
        /// BeginInsertion, BeginRemoval, EndInsertion and EndRemoval forward to the device with the
        /// Timeout passed as given, so timeout handling is the device's.
        /// </summary>
        public void DeviceBeginInsertion(int Timeout)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).BeginInsertion(Timeout);
            });
        }

        public void DeviceBeginRemoval(int Timeout)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).BeginRemoval(Timeout);
            });
        }

        public void DeviceEndInsertion()
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).EndInsertion();
            });
        }

        public void DeviceEndRemoval()
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).EndRemoval();
            });
        }

        /// <summary>
        /// Converts the outgoing bytes to the device's form, reads with the mapped action, then
        /// converts the reply back before returning it through retData.
        /// </summary>
        public void DeviceReadData(UnifiedPOS.SmartCardRW.V1_3.SmartCardReadAction Action, byte[] Data, out byte[] retData)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            byte[] _retData = null;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // The session's IsLegacySO and CodePageConversion settings decide how the caller's
                // bytes are rewritten before they reach the device.
                byte[] parameterData = this.ConvertToDeviceData(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data);
                byte[] origRetData = this.ConcretizationDevice(sessionContext.Device).ReadData(
                        (Microsoft.PointOfService.SmartCardReadAction)Convert[Action],
                    parameterData);
                // The reply is converted with the same two settings, in the opposite direction, so
                // both legs of the exchange use matching encodings.
                _retData = this.ConvertFromDeviceData(sessionContext.IsLegacySO, sessionContext.CodePageConversion, origRetData);
            });
            retData = _retData;
        }

        /// <summary>
        /// Same input conversion as DeviceReadData, but nothing is returned; the action enum is
        /// mapped through Convert.
        /// </summary>
        public void DeviceWriteData(UnifiedPOS.SmartCardRW.V1_3.SmartCardWriteAction Action, byte[] Data)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                byte[] parameterData = this.ConvertToDeviceData(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data);
                this.ConcretizationDevice(sessionContext.Device).WriteData(
                    (Microsoft.PointOfService.SmartCardWriteAction)Convert[Action],
                    parameterData);
            });
        }

        /// <summary>
        /// Runs the device's health check at the mapped level; the resulting text is read
        /// afterwards through DeviceCheckHealthText.
        /// </summary>
        public void DeviceCheckHealth(UnifiedPOS.SmartCardRW.V1_3.HealthCheckLevel Level)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).CheckHealth(
                    (Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
            });
        }

        /// <summary>
        /// Claims the device itself with the caller's timeout on the worker thread.
        /// </summary>
        public void DeviceClaim(int Timeout)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).Claim(Timeout);
            });
        }

        /// <summary>
        /// Passes Command and Data through unchanged and converts Obj as a string. The device's
        /// DirectIOData result is returned through value.
        /// </summary>
        public void DeviceDirectIO(int Command, int Data, object Obj, out Microsoft.PointOfService.DirectIOData value)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            Microsoft.PointOfService.DirectIOData _value = null;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // The cast requires Obj to be a string or null; any other type throws
                // InvalidCastException on the worker thread.
                string parameterObj = (string)Obj;
                string parameter = this.ConvertToDeviceString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, parameterObj);
                _value = this.ConcretizationDevice(sessionContext.Device).DirectIO(
                    Command,
                    Data,
                    parameter);
            });
            value = _value;
        }

        /// <summary>
        /// Releases the device while events are frozen, running Postprocess before the release and
        /// Preprocess after it, then puts FreezeEvents back as it was.
        /// </summary>
        public void DeviceRelease()
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Saves the caller's FreezeEvents setting so it can be restored once the release
                // sequence is done.
                bool lastFreezeEventsValue
                    = this.ConcretizationDevice(sessionContext.Device).FreezeEvents;
                // With FreezeEvents true the device holds its events back, so none are delivered
                // while Postprocess, Release and Preprocess run.
                this.ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
                  this.Postprocess(sessionContext);
                 this.ConcretizationDevice(sessionContext.Device).Release();
                  this.Preprocess(sessionContext);
                  // Restoring last means events frozen by the caller before this call stay frozen;
                  // those that were not resume delivery.
                  this.ConcretizationDevice(sessionContext.Device).FreezeEvents = lastFreezeEventsValue;
            });
        }

        /// <summary>
        /// Chooses an overload from the number and names of the requested statistics: none resets
        /// all, one name may select a category, several reset each named statistic.
        /// </summary>
        public void DeviceResetStatistics(UnifiedPOS.SmartCardRW.V1_3.StatisticList StatisticsBuffer)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                Microsoft.PointOfService.SmartCardRW device = this.ConcretizationDevice(sessionContext.Device);
                List<string> statisticsList = new List<string>();
                // Only each entry's Name is used; any Value on the entries is ignored for a reset.
                foreach (var statistic in StatisticsBuffer)
                {
                    statisticsList.Add(statistic.Name);
                }

                // Example: [] resets everything; ["U_"] resets the Unified category;
                // ["HoursPoweredCount"] resets that one statistic; ["A", "B"] resets both by name.
                switch (statisticsList.Count)
                {
                    case 0:
                        device.ResetStatistics();
                        break;
                    case 1:
                        string statistic = statisticsList[0];
                        switch (statistic)
                        {
                            // A single empty name also selects every category, just as an empty
                            // list does.
                            case "":
                                device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.All);
                                break;
                            case "M_":
                                device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                break;
                            case "U_":
                                device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Unified);
                                break;
                            // Any other single name, including one starting with "M_" or "U_" but
                            // longer than the prefix, is treated as an exact statistic name.
                            default:
                                device.ResetStatistic(statistic);
                                break;
                        }
                        break;
                    // With two or more names no category prefix is recognised; each string, "M_"
                    // included, is passed as a statistic name.
                    default:
                        device.ResetStatistics(statisticsList.ToArray());
                        break;
                }
            });
        }

        /// <summary>
        /// Same name-based selection as DeviceResetStatistics; the device's statistics text comes
        /// back through res, null if nothing assigned it.
        /// </summary>
        public void DeviceRetrieveStatistics(UnifiedPOS.SmartCardRW.V1_3.StatisticList StatisticsBuffer, out string res)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            string _res = null;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                Microsoft.PointOfService.SmartCardRW device = this.ConcretizationDevice(sessionContext.Device);
                List<string> statisticsList = new List<string>();
                foreach (var statistic in StatisticsBuffer)
                {
                    statisticsList.Add(statistic.Name);
                }

                // Example: ["M_"] returns RetrieveStatistics(Manufacturer); ["M_", "U_"] passes
                // both strings as statistic names in one array.
                switch (statisticsList.Count)
                {
                    case 0:
                        _res = device.RetrieveStatistics();
                        break;
                    case 1:
                        string statistic = statisticsList[0];
                        switch (statistic)
                        {
                            case "":
                                _res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.All);
                                break;
                            case "M_":
                                _res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                break;
                            case "U_":
                                _res = device.RetrieveStatistics(Microsoft.PointOfService.StatisticCategories.Unified);
                                break;
                            default:
                                _res = device.RetrieveStatistic(statistic);
                                break;
                        }
                        break;
                    default:
                        _res = device.RetrieveStatistics(statisticsList.ToArray());
                        break;
                }
            });
            res = _res;
        }

        /// <summary>
        /// Builds name and value pairs from the buffer and picks an update overload by count, using
        /// the same category prefixes as the reset and retrieve methods.
        /// </summary>
        public void DeviceUpdateStatistics(UnifiedPOS.SmartCardRW.V1_3.StatisticList StatisticsBuffer)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                Microsoft.PointOfService.SmartCardRW device = this.ConcretizationDevice(sessionContext.Device);
                List<Microsoft.PointOfService.Statistic> pairList = new List<Microsoft.PointOfService.Statistic>();
                foreach (var statistic in StatisticsBuffer)
                {
                    pairList.Add(new Microsoft.PointOfService.Statistic(statistic.Name, statistic.Value));
                }

                switch (pairList.Count)
                {
                    // An empty list is still passed on, as an empty Statistic array, rather than
                    // being treated as every category.
                    case 0:
                        device.UpdateStatistics(pairList.ToArray());
                        break;
                    case 1:
                        // With one entry, "", "M_" or "U_" set the value for a whole category; any
                        // other name updates just that statistic with its value.
                        Microsoft.PointOfService.Statistic pair = pairList[0];
                        string statistic = pair.Name;
                        switch (statistic)
                        {
                            case "":
                                device.UpdateStatistics(
                                    Microsoft.PointOfService.StatisticCategories.All, pair.Value);
                                break;
                            case "M_":
                                device.UpdateStatistics(
                                    Microsoft.PointOfService.StatisticCategories.Manufacturer, pair.Value);
                                break;
                            case "U_":
                                device.UpdateStatistics(
                                    Microsoft.PointOfService.StatisticCategories.Unified, pair.Value);
                                break;
                            default:
                                device.UpdateStatistic(pair.Name, pair.Value);
                                break;
                        }
                        break;
                    default:
                        device.UpdateStatistics(pairList.ToArray());
                        break;
                }
            });
        }

        /// <summary>
        /// Copies the firmware content file to a temporary file and asks the device to compare
        /// against it; the answer is mapped to the UnifiedPOS enum through Convert.
        /// </summary>
        public UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult DeviceCompareFirmwareVersion(string ConsumerID, string firmwareFileName)
        {
            // NotSupported is returned as is if the temp-file callback or worker-thread delegate
            // never assigns result.
            UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult result = UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult.NotSupported;
            this.CreateTempFileFromContentFile(firmwareFileName, ConsumerID, delegate(string tempFileName)
            {
                // The session is looked up by the given ConsumerID, not by the current caller, so
                // the temp file and device belong to that consumer.
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    // The temp file name is recorded before the device call, so it is registered
                    // for deletion at device close even if the comparison throws.
                    sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                    result = (UnifiedPOS.SmartCardRW.V1_3.CompareFirmwareResult)Convert[
                        this.ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)];
                });
            });
            return result;
        }

        /// <summary>
        /// Same temp-file and session handling as DeviceCompareFirmwareVersion, but calls
        /// UpdateFirmware and returns nothing.
        /// </summary>
        public void DeviceUpdateFirmware(string ConsumerID, string firmwareFileName)
        {
            this.CreateTempFileFromContentFile(firmwareFileName, ConsumerID, delegate(string tempFileName)
            {
                ISessionContext sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
                {
                    sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);
                    this.ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
                });
            });
        }
        #endregion
        #endregion

        #region Event

        #region ServiceObject Common Event

        /// <summary>
        /// Queues each data event and starts at most one asynchronous drain while
        /// WaitingDataForExecute is set, so events reach FireEvent in arrival order.
        /// </summary>
        protected override void OnData(Microsoft.PointOfService.DataEventArgs e)
        {
            ISessionContext sessionContext = this.GetSessionContext();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                bool skipCode = false;
                while (true)
                {
                    if (skipCode) break;
                    // The event is queued before the flag is checked, so an event arriving during
                    // a drain is picked up by the running drain loop.
                    this.dataQueue.Enqueue(e);
                    // A drain is already running; this event waits in the queue for it.
                    if (WaitingDataForExecute) break;
                    if (this.dataQueue.Count > 0)
                    {
                        // The flag is set before the drain starts so that events arriving in the
                        // meantime are only queued and no second drain is started.
                        WaitingDataForExecute = true;
                        var code = new Action(delegate
                        {
                            try
                            {
                                // Keeps dequeuing until the queue is empty, so one drain can
                                // deliver several events in a row.
                                while (this.dataQueue.Count > 0)
                                {
                                    DataEventArgs args = this.dataQueue.Dequeue();
                                    // Each event is turned into a session notification by
                                    // NewDataAnalysis, using its ToString text, the stored
                                    // EventRequestProperties and the original args, then passed to
                                    // FireEvent.
                                    this.FireEvent(sessionContext, this.NewDataAnalysis(
                                        sessionContext, 
                                        args.ToString(), 
                                        this.EventRequestProperties, 
                                        args));
                                }
                            }
                            finally
                            {
                                // Clearing the flag in finally means an exception from FireEvent
                                // still allows the next OnData call to start a new drain.
                                WaitingDataForExecute = false;
                            }
                        });
                        // BeginInvoke runs the drain asynchronously, so OnData returns without
                        // waiting for the events to be delivered.
                        code.BeginInvoke(null, null);
                        Debug.WriteCommunication(sessionContext.Id, "Data Event Entered CallbackQueue.");
                        break;
                    }
                    break;
                }
            });
        }
        #endregion

        #endregion

        #region Fiedl
        /// <summary>
        /// Pending data events shared between OnData, which adds to it on the worker thread, and
        /// the asynchronous drain, which removes from it.
        /// </summary>
        Queue<DataEventArgs> dataQueue = new Queue<DataEventArgs>();
        #endregion
    }
}
