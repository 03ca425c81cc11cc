/*
 * Implements the UnifiedPOS Scale V1_3 service members by forwarding each property and method to a
 * Microsoft.PointOfService Scale device, which ConcretizationDevice obtains from the session
 * context. Every member puts its device work in a delegate handed to DeviceHandlingMethod, or to
 * DeviceOperationHandlingMethod in Open. Results are written into captured locals inside the
 * delegate and returned once the call finishes. Enum values cross between the UnifiedPOS and
 * Microsoft.PointOfService types through the Convert indexer. The statistics members turn a
 * StatisticList into a category call, a single-name call or an array call, while the firmware
 * members and SetEventFilter record file names or property names on the session context.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using TorteRo.Common;

namespace TorteRo.Scale
{
    public partial class ScaleServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.Scale.V1_3.Scale, System.IDisposable
    {
        #region CommonMethods

        #region CommonProperty
        /// <summary>
        /// The getter reads the device's StatusNotify, maps it through the Convert indexer and
        /// casts the result to the UnifiedPOS enum. The setter maps the other way into
        /// Microsoft.PointOfService.StatusNotify before assigning it to the device.
        /// </summary>
        public UnifiedPOS.Scale.V1_3.StatusNotify StatusNotify
        {
            get
            {
                // The local starts at 0 and is only overwritten inside the delegate, so if
                // DeviceHandlingMethod returns without running the delegate, the getter reports 0.
                // Every getter below follows this pattern, with its own default value.
                UnifiedPOS.Scale.V1_3.StatusNotify value = 0;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = (UnifiedPOS.Scale.V1_3.StatusNotify)Convert[ConcretizationDevice(sessionContext.Device).StatusNotify];  
                });
                return value;
			}
            set
            {
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    // The delegate uses the setter's value parameter through the closure, so the
                    // value that is converted and assigned is whatever the caller passed in.
                    ConcretizationDevice(sessionContext.Device).StatusNotify = (Microsoft.PointOfService.StatusNotify)Convert[value];  
                });
            }
        }

        /// <summary>
        /// This property is read-only and goes through the same Convert mapping as StatusNotify,
        /// but only from the device type to the UnifiedPOS type.
        /// </summary>
        public UnifiedPOS.Scale.V1_3.PowerReporting CapPowerReporting
        {
            get
            {
                UnifiedPOS.Scale.V1_3.PowerReporting value = 0;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = (UnifiedPOS.Scale.V1_3.PowerReporting)Convert[ConcretizationDevice(sessionContext.Device).CapPowerReporting];
				});
                return value;
            }
        }

        /// <summary>
        /// Boolean capability getters pass the device value through with no mapping, and they
        /// report false when the delegate does not run.
        /// </summary>
        public bool CapStatisticsReporting
        {
            get
            {
                bool value = false;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;  
                });
                return value;
            }
        }

        public bool CapUpdateStatistics
        {
            get
            {
                bool value = false;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;  
                });
                return value;
            }
        }

        /// <summary>
        /// String getters default to string.Empty rather than null, but whatever the device
        /// returns, including null, replaces that default once the delegate runs.
        /// </summary>
        public string CheckHealthText
        {
            get
            {
                string value = string.Empty;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = ConcretizationDevice(sessionContext.Device).CheckHealthText;
                });
                return value;
			}
        }

        public bool Claimed
        {
            get
            {
                bool value = false;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = ConcretizationDevice(sessionContext.Device).Claimed;  
                });
                return value;
            }
        }

        /// <summary>
        /// Unlike the enum properties, the enabled flag is passed in both directions unchanged.
        /// </summary>
        public bool DeviceEnabled
        {
            get
            {
                bool value = false;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;  
                });
                return value;
			}
            set
            {
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    ConcretizationDevice(sessionContext.Device).DeviceEnabled = value;  
                });
            }
        }

        /// <summary>
        /// Release reads and overwrites this same device property directly, bypassing this wrapper,
        /// to hold events back while the device is released.
        /// </summary>
        public bool FreezeEvents
        {
            get
            {
                bool value = false;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = ConcretizationDevice(sessionContext.Device).FreezeEvents;  
                });
                return value;
            }
            set
            {
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = value;  
                });
            }
        }

        /// <summary>
        /// This is a read-write enum property, so each direction needs its own Convert lookup: the
        /// device PowerNotification maps to the UnifiedPOS type, and the UnifiedPOS value maps back
        /// on set.
        /// </summary>
        public UnifiedPOS.Scale.V1_3.PowerNotification PowerNotify
        {
            get
            {
                UnifiedPOS.Scale.V1_3.PowerNotification value = 0;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = (UnifiedPOS.Scale.V1_3.PowerNotification)Convert[ConcretizationDevice(sessionContext.Device).PowerNotify];  
                });
                return value;
			}
            set
            {
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)Convert[value];  
                });
            }
        }

        /// <summary>
        /// This is read-only, and 0 is returned when the delegate does not run.
        /// </summary>
        public UnifiedPOS.Scale.V1_3.PowerState PowerState
        {
            get
            {
                UnifiedPOS.Scale.V1_3.PowerState value = 0;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = (UnifiedPOS.Scale.V1_3.PowerState)Convert[ConcretizationDevice(sessionContext.Device).PowerState];  
                });
                return value;
			}
        }

        /// <summary>
        /// The device's control State is mapped to the UnifiedPOS ControlState, using the same
        /// Convert-and-cast steps as PowerState.
        /// </summary>
        public UnifiedPOS.Scale.V1_3.ControlState State
        {
            get
            {
                UnifiedPOS.Scale.V1_3.ControlState value = 0;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = (UnifiedPOS.Scale.V1_3.ControlState)Convert[ConcretizationDevice(sessionContext.Device).State];  
                });
                return value;
			}
        }

        public bool CapCompareFirmwareVersion
        {
            get
            {
                bool value = false;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
                });
                return value;
            }
        }

        public bool CapUpdateFirmware
        {
            get
            {
                bool value = false;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
                });
                return value;
            }
        }

        public string ServiceObjectDescription
        {
            get
            {
                string value = string.Empty;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;  
                });
                return value;
            }
        }

        /// <summary>
        /// The default here is null rather than an empty value, so callers can get null if the
        /// delegate is not run or if the device returns null.
        /// </summary>
        public Version ServiceObjectVersion
        {
            get
            {
                Version value = null;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;  
                });
                return value;
            }
        }

        public string DeviceDescription
        {
            get
            {
                string value = string.Empty;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceDescription;  
                });
                return value;
			}
        }

        public string DeviceName
        {
            get
            {
                string value = string.Empty;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = ConcretizationDevice(sessionContext.Device).DeviceName;  
                });
                return value;
			}
        }

        #endregion

        #region CommonEvent
        /// <summary>
        /// Validates each requested property name against the device's runtime type and stores the
        /// accepted names on the session context as EventRequestProperties.
        /// </summary>
        public void SetEventFilter(UnifiedPOS.Scale.V1_3.PropertyNameList list)
        {
            this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
            {
                Microsoft.PointOfService.Scale device = ConcretizationDevice(sessionContext.Device);

                Type deviceType = device.GetType();
                // The list is replaced before any name is checked, so any earlier filter is
                // discarded as soon as the loop starts.
                sessionContext.EventRequestProperties
                = new List<string>();

                // Names are checked and added one at a time in the order given. Duplicates are
                // added again, and an empty list leaves a non-null empty filter.
                foreach (string item in (List<string>)list)
                {
                    if (deviceType.GetProperty(item) == null)
                    {
                        // On the first name the device type lacks, the partly built list is
                        // dropped and the property is set to null before throwing. For example,
                        // with ["Claimed", "Foo"], "Claimed" is added, "Foo" fails, and
                        // EventRequestProperties ends up null rather than holding "Claimed".
                        sessionContext.EventRequestProperties = null;
                        throw new ArgumentException(
                            "Device does not have the specified property:" + item);
                    }
                    else
                    {
                        sessionContext.EventRequestProperties.Add(item);
                    }
                }
            });
        }

        #endregion

        #region CommonMethod

        /// <summary>
        /// Opens the named device through DeviceOperationHandlingMethod, which also hands back a
        /// consumer id. If the device reports itself already claimed, that id is released and
        /// disposed afterwards.
        /// </summary>
        public void Open(string DeviceName)
        {
            string id = null;
            string claimedConsumerID = null;
            // The delegate captures the local id that the out argument writes to, so
            // claimedConsumerID receives whatever id holds at the moment the delegate runs, and it
            // stays null if the device is not claimed.
            this.DeviceOperationHandlingMethod(DeviceName, delegate(ISessionContext sessionContext)
            {
                if (ConcretizationDevice(sessionContext.Device).Claimed)
                {
                    claimedConsumerID = id;
                }
            },
                out id);

            // The release and dispose are done after the operation call has returned, outside the
            // delegate, using the id recorded inside it.
            if(claimedConsumerID!=null)
            {
                this.Release(claimedConsumerID);
                this.Dispose(claimedConsumerID);
            }
        }

        /// <summary>
        /// Unlike most members here, this one passes the consumer id and a false flag explicitly to
        /// DeviceHandlingMethod, and it hands the whole session context to DisposeDevice rather
        /// than calling the device directly.
        /// </summary>
        public void Dispose(string ConsumerID)
        {
            this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
            {
                DisposeDevice(sessionContext);
            }, false, ConsumerID);
        }

        public void ClearInput()
        {
            this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).ClearInput();
            });
        }

        /// <summary>
        /// The text goes through two conversions in order: ConvertForDisplay, which uses the
        /// session's IsLegacySO and CodePageConversion settings, and then
        /// ConvertForDisplayAnalysing on its result. Only the twice-converted string reaches the
        /// device.
        /// </summary>
        public void DisplayText(string Data)
        {
            this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
            {
                string displayText =
                    ConvertForDisplay(sessionContext.IsLegacySO, sessionContext.CodePageConversion, Data);

                ConcretizationDevice(sessionContext.Device).DisplayText(
                    ConvertForDisplayAnalysing(displayText));
            });
        }

        /// <summary>
        /// The caller's Timeout is forwarded unchanged, and decimal.Zero is returned when the
        /// delegate does not run.
        /// </summary>
        public decimal ReadWeight(int Timeout)
        {
            decimal value = decimal.Zero;
            this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
            {
				value = ConcretizationDevice(sessionContext.Device).ReadWeight(Timeout);               
            });
            return value;
        }

        public void ZeroScale()
        {
            this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).ZeroScale();               
            });
        }

        /// <summary>
        /// The UnifiedPOS level is mapped through Convert to
        /// Microsoft.PointOfService.HealthCheckLevel before the device performs the check.
        /// </summary>
        public void CheckHealth(UnifiedPOS.Scale.V1_3.HealthCheckLevel Level)
        {
            this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).CheckHealth(
                    (Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);               
            });
        }

        public void Claim(int Timeout)
        {
            this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).Claim(Timeout);
            });
        }

        /// <summary>
        /// Forwards Command and Data unchanged, but converts Obj as display text first, using the
        /// same ConvertForDisplay settings as DisplayText. The device's DirectIOData result is
        /// returned, or null if the delegate does not run.
        /// </summary>
        public Microsoft.PointOfService.DirectIOData DirectIO(int Command, int Data, object Obj)
        {
            Microsoft.PointOfService.DirectIOData value = null;
            this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
            {
                // This is a direct cast, so a non-string Obj throws InvalidCastException, while a
                // null Obj stays null going into ConvertForDisplay.
                string objStr = (string)Obj;
                string obj = ConvertForDisplay(sessionContext.IsLegacySO, sessionContext.CodePageConversion, objStr);

                value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, obj);
            });
            return value;
        }

        /// <summary>
        /// FreezeEvents is forced on while the device is released, so no events are delivered
        /// during ReleaseDevice, Release and RestoreDevice. The caller's earlier setting is
        /// captured first and put back last, also when Release throws.
        /// </summary>
        public void Release()
        {
            this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
            {
                // The device's current setting is saved before it is forced on, so the value
                // restored in the finally block is the caller's own.
                bool freezeEvents = ConcretizationDevice(sessionContext.Device).FreezeEvents;

                ConcretizationDevice(sessionContext.Device).FreezeEvents = true;

                // ReleaseDevice runs before the try block, so only exceptions from the device's
                // Release call are covered by the RestoreDevice and FreezeEvents restore below.
                ReleaseDevice(sessionContext);

                try
                {
                    ConcretizationDevice(sessionContext.Device).Release();
                }
                finally
                {
                    RestoreDevice(sessionContext);

                    ConcretizationDevice(sessionContext.Device).FreezeEvents = freezeEvents;
                }
            });
        }

        /// <summary>
        /// Collects the statistic names from the buffer, then picks the device overload from the
        /// count and the name. The statistic values in the buffer are ignored here.
        /// </summary>
        public void ResetStatistics(UnifiedPOS.Scale.V1_3.StatisticList StatisticsBuffer)
        {
            this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
			{
                Microsoft.PointOfService.Scale device = ConcretizationDevice(sessionContext.Device);

                List<string> nameList = new List<string>();

                foreach (UnifiedPOS.Scale.V1_3.Statistic statistic in StatisticsBuffer)
                {
                    nameList.Add(statistic.Name);
                }
                // With zero names the parameterless reset is called. With one name, a category or
                // single statistic is chosen. With two or more, all names go in one array call.
                // For example, ["U_"] resets the Upos category, ["Weighings"] resets that one
                // statistic, and ["A", "B"] resets both by name.
                switch (nameList.Count)
                {
                    case 0:
                        device.ResetStatistics();
                        break;
                    case 1:
                        string name = nameList[0];
                        switch (name)
                        {
                            // These three names are treated as category markers only when they are
                            // the sole entry. In a list of two or more they are passed through as
                            // ordinary names.
                            case "":
                                device.ResetStatistics(
                                    Microsoft.PointOfService.StatisticCategories.All);
                                break;
                            case "M_":
                                device.ResetStatistics(
                                    Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                break;
                            case "U_":
                                device.ResetStatistics(
                                    Microsoft.PointOfService.StatisticCategories.Upos);
                                break;
                            default:
                                device.ResetStatistic(name);
                                break;
                        }
                        break;
                    default:
                        device.ResetStatistics(nameList.ToArray());
                        break;
                }

            });
        }

        /// <summary>
        /// Uses the same count-and-name dispatch as ResetStatistics, but returns the device's
        /// string result instead of discarding it.
        /// </summary>
        public string RetrieveStatistics(UnifiedPOS.Scale.V1_3.StatisticList StatisticsBuffer)
        {
            // res stays empty if the delegate does not run. Otherwise every branch below assigns
            // it from the chosen device call.
            string res = string.Empty;

            this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
            {
                Microsoft.PointOfService.Scale device = ConcretizationDevice(sessionContext.Device);

                List<string> nameList = new List<string>();

                foreach (UnifiedPOS.Scale.V1_3.Statistic statistic in StatisticsBuffer)
                {
                    nameList.Add(statistic.Name);
                }
                switch (nameList.Count)
                {
                    case 0:
                        res = device.RetrieveStatistics();
                        break;
                    case 1:
                        string name = nameList[0];
                        switch (name)
                        {
                            case "":
                                res = device.RetrieveStatistics(
                                    Microsoft.PointOfService.StatisticCategories.All);
                                break;
                            case "M_":
                                res = device.RetrieveStatistics(
                                    Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                break;
                            case "U_":
                                res = device.RetrieveStatistics(
                                    Microsoft.PointOfService.StatisticCategories.Upos);
                                break;
                            default:
                                res = device.RetrieveStatistic(name);
                                break;
                        }
                        break;
                    default:
                        res = device.RetrieveStatistics(nameList.ToArray());
                        break;
                }
            });

            return res;
        }

        /// <summary>
        /// Builds a Microsoft.PointOfService.Statistic from each name and value pair, then uses the
        /// same count-and-name dispatch as the other statistics methods, passing the value along
        /// with it.
        /// </summary>
        public void UpdateStatistics(UnifiedPOS.Scale.V1_3.StatisticList StatisticsBuffer)
        {
            this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
            {
                Microsoft.PointOfService.Scale device = ConcretizationDevice(sessionContext.Device);

                List<Microsoft.PointOfService.Statistic> statisticList =
                    new List<Microsoft.PointOfService.Statistic>();

                foreach (UnifiedPOS.Scale.V1_3.Statistic statistic in StatisticsBuffer)
                {
                    statisticList.Add(new Microsoft.PointOfService.Statistic(
                        statistic.Name, statistic.Value));
                }
                switch (statisticList.Count)
                {
                    case 0:
                        // With no statistics an empty array is passed to the array overload,
                        // rather than to a parameterless call as in reset and retrieve.
                        device.UpdateStatistics(statisticList.ToArray());
                        break;
                    case 1:
                        Microsoft.PointOfService.Statistic statistic = statisticList[0];
                        string name = statistic.Name;
                        switch (name)
                        {
                            case "":
                                device.UpdateStatistics(
                                    Microsoft.PointOfService.StatisticCategories.All,
                                    statistic.Value);
                                break;
                            case "M_":
                                device.UpdateStatistics(
                                    Microsoft.PointOfService.StatisticCategories.Manufacturer,
                                    statistic.Value);
                                break;
                            case "U_":
                                device.UpdateStatistics(
                                    Microsoft.PointOfService.StatisticCategories.Upos,
                                    statistic.Value);
                                break;
                            default:
                                device.UpdateStatistic(statistic.Name, statistic.Value);
                                break;
                        }
                        break;
                    default:
                        device.UpdateStatistics(statisticList.ToArray());
                        break;
                }
            });
        }

        /// <summary>
        /// The firmware file name and consumer id go to a DeviceHandlingMethod overload that gives
        /// the delegate a temporary file name. The device compares against that temporary file, and
        /// its result is mapped through Convert.
        /// </summary>
        public UnifiedPOS.Scale.V1_3.CompareFirmwareResult CompareFirmwareVersion(
            string ConsumerID, string FirmwareFileName)
        {
            UnifiedPOS.Scale.V1_3.CompareFirmwareResult result = 0;
            this.DeviceHandlingMethod(delegate(ISessionContext sessionContext, string tempFileName)
            {
                // The temporary file is registered for deletion at close before the device is
                // called, so it is recorded even if the comparison throws.
                sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);

                result = (UnifiedPOS.Scale.V1_3.CompareFirmwareResult)Convert[
                    ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(tempFileName)];
            }, FirmwareFileName, ConsumerID);  
            
            return result;
        }

        /// <summary>
        /// Uses the same temporary-file handling as CompareFirmwareVersion, registering the file
        /// before the device update runs.
        /// </summary>
        public void UpdateFirmware(string ConsumerID, string FirmwareFileName)
        {
            this.DeviceHandlingMethod(delegate(ISessionContext sessionContext, string tempFileName)
            {
                sessionContext.TempFileNamesForDeleteWhenCloseDevice.Add(tempFileName);

                ConcretizationDevice(sessionContext.Device).UpdateFirmware(tempFileName);
            }, FirmwareFileName, ConsumerID);
        }

        #endregion

        #endregion

        #region UnifiedPOSScale1_3

        #region UnifiedPOSCommonProperty
        /// <summary>
        /// The UnifiedPOS 1.3 scale capability getters below follow the same pass-through pattern,
        /// reporting false when the delegate does not run.
        /// </summary>
        public bool CapFreezeValue
        {
            get
            {
                bool value = false;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = ConcretizationDevice(sessionContext.Device).CapFreezeValue;
                });
                return value;
            }
        }

        public bool CapReadLiveWeightWithTare
        {
            get
            {
                bool value = false;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = ConcretizationDevice(sessionContext.Device).CapReadLiveWeightWithTare;
                });
                return value;
            }
        }

        public bool CapSetUnitPriceWithWeightUnit
        {
            get
            {
                bool value = false;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = ConcretizationDevice(sessionContext.Device).CapSetUnitPriceWithWeightUnit;
                });
                return value;
            }
        }

        public bool CapSpecialTare
        {
            get
            {
                bool value = false;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = ConcretizationDevice(sessionContext.Device).CapSpecialTare;
                });
                return value;
            }
        }

        public bool CapTarePriority
        {
            get
            {
                bool value = false;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = ConcretizationDevice(sessionContext.Device).CapTarePriority;
                });
                return value;
            }
        }

        /// <summary>
        /// This getter passes the decimal through from the device, and returns 0 if the delegate
        /// does not run.
        /// </summary>
        public decimal MinimumWeight
        {
            get
            {
                decimal value = 0;
                this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
                {
                    value = ConcretizationDevice(sessionContext.Device).MinimumWeight;
                });
                return value;
            }
        }
        #endregion

        #region UnifiedPOSCommonMethods

        /// <summary>
        /// All nine arguments are forwarded to the device in the same order and unchanged. The
        /// device's PriceCalculation is returned, or null if the delegate does not run.
        /// </summary>
        public Microsoft.PointOfService.PriceCalculation DoPriceCalculating(
            int WeightData, int Tare, decimal UnitPrice,
            decimal UnitPriceX, int WeightUnitX,
            int WeightNumeratorX, int WeightDenominatorX,
            decimal Price, int Timeout)
        {
            Microsoft.PointOfService.PriceCalculation value = null;
            this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
            {
                value = ConcretizationDevice(sessionContext.Device).DoPriceCalculating(
                    WeightData, Tare, UnitPrice, UnitPriceX, WeightUnitX,
                    WeightNumeratorX, WeightDenominatorX, Price, Timeout);
            });
            return value;
        }

        /// <summary>
        /// Item and Freeze are passed straight to the device with no mapping.
        /// </summary>
        public void FreezeValue(int Item, bool Freeze)
        {
            this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
            {
                ConcretizationDevice(sessionContext.Device).FreezeValue(Item, Freeze);
            });
        }

        /// <summary>
        /// WeightData, Tare and Timeout are forwarded unchanged, and 0 is returned when the
        /// delegate does not run.
        /// </summary>
        public decimal ReadWeightWithTare(int WeightData, int Tare, int Timeout)
        {
            decimal value = 0;
            this.DeviceHandlingMethod(delegate(ISessionContext sessionContext)
            {
                value = ConcretizationDevice(sessionContext.Device).ReadWeightWithTare(
                                WeightData, Tare, Timeout);
            });

            return value;
        }

        #endregion

        #endregion
    }
}
