/*
 * Implements the UnifiedPOS RFIDScanner V1_3 service contract by forwarding each property and
 * method to a Microsoft.PointOfService.RFIDScanner driver. Almost every member runs its work
 * inside PerformActionSafe, which supplies a session context; ConcretizationDevice turns that
 * context's Device into the typed driver. Getters copy the driver's value into a captured local,
 * which is returned as it stands if the lambda never assigns it. Enum values cross between the
 * contract and POS for .NET types through the static Convert lookup, in both directions. The
 * constructor hooks DataSync.ClaimDevice so a driver is located when a device is claimed, and the
 * statistics methods map a StatisticList onto the driver's name, category or array overloads.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using UnifiedPOS.RFIDScanner.V1_3;
using TorteRo.Common;

namespace TorteRo.RFIDScanner
{
    public partial class RFIDScannerServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.RFIDScanner.V1_3.RFIDScanner
    {
        #region IDevice Members

        /// <summary>
        /// Both accessors pass straight through to the driver's property of the same name, with no
        /// range check here.
        /// </summary>
        public int ReadTimerInterval
        {
            get
            {
                // The lambda captures this local, so its initial 0 is what the getter returns if
                // the action does not assign it.
                int value = 0;
                this.PerformActionSafe(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).ReadTimerInterval;
                });
                return value;
            }
            set
            {
                this.PerformActionSafe(sessionContext =>
                {
                    this.ConcretizationDevice(sessionContext.Device).ReadTimerInterval = value;
                });
            }
        }

        public WriteTagSections CapWriteTag
        {
            get
            {
                WriteTagSections value = default(WriteTagSections);
                this.PerformActionSafe(sessionContext =>
                {
                    // Convert is indexed with the driver's enum value and the result is cast to
                    // the contract's WriteTagSections, so the lookup must yield a value of that
                    // contract type.
                    value = (WriteTagSections)RFIDScannerServiceProviderBehaviorCore.Convert[this.ConcretizationDevice(sessionContext.Device).CapWriteTag];
                });
                return value;
            }
        }

        public bool CapLockTag
        {
            get
            {
                bool value = false;
                this.PerformActionSafe(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapLockTag;
                });
                return value;
            }
        }

        public PowerReporting CapPowerReporting
        {
            get
            {
                PowerReporting value = default(PowerReporting);
                this.PerformActionSafe(sessionContext =>
                {
                    // Same conversion pattern as CapWriteTag: the driver's PowerReporting value
                    // goes through Convert and is cast to the contract enum.
                    value = (PowerReporting)RFIDScannerServiceProviderBehaviorCore.Convert[this.ConcretizationDevice(sessionContext.Device).CapPowerReporting];
                });
                return value;
            }
        }

        public bool CapStatisticsReporting
        {
            get
            {
                bool value = false;
                this.PerformActionSafe(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
                });
                return value;
            }
        }

        public bool CapUpdateStatistics
        {
            get
            {
                bool value = false;
                this.PerformActionSafe(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
                });
                return value;
            }
        }

        public string CheckHealthText
        {
            get
            {
                // The fallback is an empty string, not null; whatever the driver returns, null
                // included, replaces it once the lambda runs.
                string value = "";
                this.PerformActionSafe(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CheckHealthText;
                });
                return value;
            }
        }

        public bool Claimed
        {
            get
            {
                bool value = false;
                this.PerformActionSafe(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).Claimed;
                });
                return value;
            }
        }
        /// <summary>
        /// Ctor
        /// </summary>
        public RFIDScannerServiceProviderBehaviorCore()
        {
            // Runs on each ClaimDevice event raised by DataSync and stores, in the event's
            // DeviceInfo, the RFIDScanner driver that DriverFinder finds for the event's resource
            // name and id.
            this.DataSync.ClaimDevice += (dataSync, claimDeviceEventArgs) =>
            {
                claimDeviceEventArgs.DeviceInfo.Device = DriverFinder.FindDriver<Microsoft.PointOfService.RFIDScanner>(claimDeviceEventArgs.ResourceName, claimDeviceEventArgs.Id);
            };
        }
        public bool DeviceEnabled
        {
            get
            {
                bool value = false;
                this.PerformActionSafe(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).DeviceEnabled;
                });
                return value;
            }
            set
            {
                this.PerformActionSafe(sessionContext =>
                {
                    // Enabling or disabling is forwarded unchanged; any exception the driver
                    // raises surfaces inside PerformActionSafe.
                    this.ConcretizationDevice(sessionContext.Device).DeviceEnabled = value;
                });
            }
        }

        public bool FreezeEvents
        {
            get
            {
                bool value = false;
                this.PerformActionSafe(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).FreezeEvents;
                });
                return value;
            }
            set
            {
                this.PerformActionSafe(sessionContext =>
                {
                    // Also toggled internally by Close, which saves and restores this driver value
                    // around Release.
                    this.ConcretizationDevice(sessionContext.Device).FreezeEvents = value;
                });
            }
        }

        public PowerNotification PowerNotify
        {
            get
            {
                PowerNotification value = default(PowerNotification);
                this.PerformActionSafe(sessionContext =>
                {
                    value = (PowerNotification)RFIDScannerServiceProviderBehaviorCore.Convert[this.ConcretizationDevice(sessionContext.Device).PowerNotify];
                });
                return value;
            }
            set
            {
                this.PerformActionSafe(sessionContext =>
                {
                    // The setter converts the contract's PowerNotification back to the driver's
                    // enum through the same Convert lookup the getter uses, so Convert is indexed
                    // with both enum families.
                    this.ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)RFIDScannerServiceProviderBehaviorCore.Convert[value];
                });
            }
        }

        public PowerState PowerState
        {
            get
            {
                PowerState value = default(PowerState);
                this.PerformActionSafe(sessionContext =>
                {
                    value = (PowerState)RFIDScannerServiceProviderBehaviorCore.Convert[this.ConcretizationDevice(sessionContext.Device).PowerState];
                });
                return value;
            }
        }

        public ControlState State
        {
            get
            {
                ControlState value = default(ControlState);
                this.PerformActionSafe(sessionContext =>
                {
                    // The driver's ControlState is mapped through Convert; default(ControlState)
                    // is returned if the lambda does not assign value.
                    value = (ControlState)RFIDScannerServiceProviderBehaviorCore.Convert[this.ConcretizationDevice(sessionContext.Device).State];
                });
                return value;
            }
        }

        public bool CapCompareFirmwareVersion
        {
            get
            {
                bool value = false;
                this.PerformActionSafe(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
                });
                return value;
            }
        }

        public bool CapUpdateFirmware
        {
            get
            {
                bool value = false;
                this.PerformActionSafe(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
                });
                return value;
            }
        }

        public string ServiceObjectDescription
        {
            get
            {
                string value = "";
                this.PerformActionSafe(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                });
                return value;
            }
        }

        public Version ServiceObjectVersion
        {
            get
            {
                // The fallback is new Version(), that is 0.0, instead of null.
                Version value = new Version();
                this.PerformActionSafe(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                });
                return value;
            }
        }

        public string DeviceDescription
        {
            get
            {
                string value = "";
                this.PerformActionSafe(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).DeviceDescription;
                });
                return value;
            }
        }

        public string DeviceName
        {
            get
            {
                string value = "";
                this.PerformActionSafe(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).DeviceName;
                });
                return value;
            }
        }

        /// <summary>
        /// Checks each requested name against the public properties of the driver's runtime type
        /// and records the accepted names on the session as EventRequestProperties. A fresh list
        /// replaces the old one on each call; duplicates are kept. If any name is unknown, the list
        /// is set to null and ArgumentException is thrown, so a partly valid request never stays
        /// stored. Example: ["Claimed","Foo"] adds Claimed, then on Foo nulls the list and throws.
        /// </summary>
        public void EventsRequest(PropertyNameList list)
        {
            this.PerformActionSafe(sessionContext =>
            {
                Microsoft.PointOfService.RFIDScanner device = this.ConcretizationDevice(sessionContext.Device);
                // GetType returns the concrete driver class, so properties declared only on that
                // subclass are accepted as well.
                Type type = ((object)device).GetType();
                sessionContext.EventRequestProperties = new List<string>();
                // The cast assumes the PropertyNameList argument is, or converts to, a
                // List<string>.
                foreach (string p in (List<string>)list)
                {
                    // GetProperty matches the name case-sensitively and only among public
                    // properties.
                    var pi = type.GetProperty(p);
                    if (pi == null)
                    {
                        sessionContext.EventRequestProperties = null;
                        throw new ArgumentException("Device does not have the specified property:" + p);
                    }
                    sessionContext.EventRequestProperties.Add(p);
                }
            });
        }

        /// <summary>
        /// Works in two steps: a safe pass first records this session's ConsumerId only when the
        /// driver already reports Claimed, and then PerformAction runs the driver's Claim with the
        /// caller's Timeout. The recorded id and this.ConsumerId go to PerformAction together with
        /// TimeoutException as a type argument, and its bool result is returned.
        /// </summary>
        public bool Claim(int Timeout)
        {
            // An empty string here means the device was not claimed when checked.
            var claimedConsumerID = "";
            this.PerformActionSafe(sessionContext =>
            {
                if (this.ConcretizationDevice(sessionContext.Device).Claimed)
                {
                    var id = sessionContext.ConsumerId;
                    claimedConsumerID = id;
                }
            });
            return this.PerformAction<Microsoft.PointOfService.TimeoutException, bool>(new PerformActionArgument<bool>() { ClaimedConsumerID = claimedConsumerID, ConsumerID = this.ConsumerId },
            sessionContext =>
            {
                this.ConcretizationDevice(sessionContext.Device).Claim(Timeout);
            });
        }

        /// <summary>
        /// Disposes the driver of the given context directly, not through PerformActionSafe, so an
        /// exception from Dispose reaches the caller.
        /// </summary>
        public void DisposeDevice(ISessionContext sessionContext)
        {
            this.ConcretizationDevice(sessionContext.Device).Dispose();
        }

        public void ClearInput()
        {
            this.PerformActionSafe(sessionContext =>
            {
                this.ConcretizationDevice(sessionContext.Device).ClearInput();
            });
        }

        public void ClearOutput()
        {
            this.PerformActionSafe(sessionContext =>
            {
                this.ConcretizationDevice(sessionContext.Device).ClearOutput();
            });
        }

        public void ClearInputProperties()
        {
            this.PerformActionSafe(sessionContext =>
            {
                this.ConcretizationDevice(sessionContext.Device).ClearInputProperties();
            });
        }

        /// <summary>
        /// Obj must be a string or null, since the cast throws InvalidCastException for any other
        /// type. The string is passed through ConvFromPointer with the session's legacy flag and
        /// code page setting before the driver's DirectIO sees it, and the driver's DirectIOData is
        /// returned.
        /// </summary>
        public  Microsoft.PointOfService.DirectIOData DirectIO(int Command, int Data, object Obj)
        {
            Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
            this.PerformActionSafe(sessionContext =>
            {
                var ddata = (string)Obj;
                var sdata = this.ConvFromPointer(sessionContext.IsLegacySO,sessionContext.CodePageConversion, ddata);
                value = this.ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, sdata);
            });
            return value;
        }

      
        public void DisableTag(byte[] TagID, int Timeout, byte[] Password)
        {
            this.PerformActionSafe(sessionContext =>
            {
                this.ConcretizationDevice(sessionContext.Device).DisableTag(TagID, Timeout, Password);
            });
        }

        public void ReadTags(RFIDReadOptions Cmd, byte[] FilterID, byte[] FilterMask, int Start, int Length, int Timeout, byte[] Password)
        {
            this.PerformActionSafe(sessionContext =>
            {
                // Only Cmd is converted through Convert; the filter, mask and password arrays and
                // the integer arguments are forwarded unchanged.
                this.ConcretizationDevice(sessionContext.Device).ReadTags((Microsoft.PointOfService.RFIDReadOptions)RFIDScannerServiceProviderBehaviorCore.Convert[Cmd], FilterID, FilterMask, Start, Length, Timeout, Password);
            });
        }

        public void WriteTagData(byte[] TagID, byte[] UserData, int Start, int Timeout, byte[] Password)
        {
            this.PerformActionSafe(sessionContext =>
            {
                // Tag id, user data and password arrays go to the driver as given; no length or
                // null checks happen here.
                this.ConcretizationDevice(sessionContext.Device).WriteTagData(TagID, UserData, Start, Timeout, Password);
            });
        }

        public void WriteTagId(byte[] SourceTagID, byte[] DestinationTagID, int Timeout, byte[] Password)
        {
            this.PerformActionSafe(sessionContext =>
            {
                this.ConcretizationDevice(sessionContext.Device).WriteTagId(SourceTagID, DestinationTagID, Timeout, Password);
            });
        }
        public void LockTag(byte[] TagID, int Timeout, byte[] Password)
        {
            this.PerformActionSafe(sessionContext =>
            {
                this.ConcretizationDevice(sessionContext.Device).LockTag(TagID, Timeout, Password);
            });
        }
        /// <summary>
        /// FirstTag, NextTag and PreviousTag keep no state of their own; each forwards to the
        /// driver inside the session action.
        /// </summary>
        public void FirstTag()
        {
            this.PerformActionSafe(sessionContext =>
            {
                this.ConcretizationDevice(sessionContext.Device).FirstTag();
            });
        }

        public void NextTag()
        {
            this.PerformActionSafe(sessionContext =>
            {
                this.ConcretizationDevice(sessionContext.Device).NextTag();
            });
        }

        public void PreviousTag()
        {
            this.PerformActionSafe(sessionContext =>
            {
                this.ConcretizationDevice(sessionContext.Device).PreviousTag();
            });
        }

        public void StartReadTags(RFIDReadOptions Cmd, byte[] FilterID, byte[] FilterMask, int Start, int Length, byte[] Password)
        {
            this.PerformActionSafe(sessionContext =>
            {
                // Same Cmd conversion as ReadTags, but without a timeout argument.
                this.ConcretizationDevice(sessionContext.Device).StartReadTags((Microsoft.PointOfService.RFIDReadOptions)RFIDScannerServiceProviderBehaviorCore.Convert[Cmd], FilterID, FilterMask, Start, Length, Password);
            });
        }

        public void StopReadTags(byte[] Password)
        {
            this.PerformActionSafe(sessionContext =>
            {
                this.ConcretizationDevice(sessionContext.Device).StopReadTags(Password);
            });
        }

        public void CheckHealth(HealthCheckLevel Level)
        {
            this.PerformActionSafe(sessionContext =>
            {
                // The level is mapped through Convert; the result can then be read through the
                // CheckHealthText getter.
                this.ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)RFIDScannerServiceProviderBehaviorCore.Convert[Level]);
            });
        }

        /// <summary>
        /// Inside the session action, events are frozen and confirmation disabled while the driver
        /// is released, then both are restored. After that action, outside it, ReleaseFiremware
        /// runs and base.Close supplies the return value.
        /// </summary>
        public bool Close()
        {
            this.PerformActionSafe(sessionContext =>
            {
                // The caller's FreezeEvents setting is saved first so the finally block can put it
                // back; without this, Close would leave events frozen.
                bool prev = this.ConcretizationDevice(sessionContext.Device).FreezeEvents;
                // Freezing before Release holds back driver events raised while the device is
                // released.
                this.ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
                // Confirmation is disabled only around Release and enabled again before
                // FreezeEvents is restored, also when Release throws.
                this.DisableConfirmation(sessionContext);
                try
                {
                    this.ConcretizationDevice(sessionContext.Device).Release();
                }
                finally
                {
                    this.EnableConfirmation(sessionContext);
                    this.ConcretizationDevice(sessionContext.Device).FreezeEvents = prev;
                }
            });
            // Runs only after PerformActionSafe returns, so it is not reached if that call throws.
            this.ReleaseFiremware();
            return base.Close();
        }

        #endregion

        #region IDevice Members

        /// <summary>
        /// Resetting Statistics
        /// </summary>
        /// <param name="StatisticsBuffer">Statistics buffer pointer</param>
        public void ResetStatistics(StatisticList StatisticsBuffer)
        {
            // Collects the names of the StatisticList entries, and their count picks the driver
            // overload.
            this.PerformActionSafe(sessionContext =>
            {
                Microsoft.PointOfService.RFIDScanner device = this.ConcretizationDevice(sessionContext.Device);
                var keys = new List<string>();
                foreach (UnifiedPOS.RFIDScanner.V1_3.Statistic statistic in (UnifiedPOS.RFIDScanner.V1_3.StatisticList)StatisticsBuffer)
                {
                    keys.Add(statistic.Name);
                }
                // Zero names resets everything through the parameterless overload; one name may
                // select a category; two or more go to the array overload as plain names.
                switch (keys.Count)
                {
                    case 0:
                        device.ResetStatistics();
                        break;

                    case 1:
                        var result = keys[0];
                        switch (result)
                        {
                            // A single empty name means all categories, "M_" the manufacturer ones
                            // and "U_" the UPOS ones. Example: ["U_"] resets only UPOS statistics.
                            case "":
                                device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.All);
                                break;

                            case "M_":
                                device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer);
                                break;

                            case "U_":
                                device.ResetStatistics(Microsoft.PointOfService.StatisticCategories.Upos);
                                break;

                            default:
                                // Any other single name is reset as one individual statistic.
                                device.ResetStatistic(result);
                                break;
                        }
                        break;

                    // With two or more names no category check is made, so ["a","U_"] passes "U_"
                    // to the driver as an ordinary statistic name.
                    default:
                        device.ResetStatistics(keys.ToArray());
                        break;
                }
            });
        }

        /// <summary>
        /// Retrieving Statistics
        /// </summary>
        /// <param name="StatisticsBuffer">Statistics buffer pointer</param>
        public string RetrieveStatistics(StatisticList StatisticsBuffer)
        {
            // Stays null if the lambda does not assign it; otherwise it holds the driver's
            // returned string.
            string res = null;
            this.PerformActionSafe(sessionContext =>
            {
                Microsoft.PointOfService.RFIDScanner device = this.ConcretizationDevice(sessionContext.Device);
                var keys = new List<string>();
                foreach (UnifiedPOS.RFIDScanner.V1_3.Statistic statistic in (UnifiedPOS.RFIDScanner.V1_3.StatisticList)StatisticsBuffer)
                {
                    keys.Add(statistic.Name);
                }
                // Same dispatch as ResetStatistics: zero names retrieves all through the
                // parameterless overload, one name is tested for the "", "M_" and "U_" categories,
                // and several go to the array overload.
                switch (keys.Count)
                {
                    case 0:
                        res = device.RetrieveStatistics();
                        break;

                    case 1:
                        var result = keys[0];
                        switch (result)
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
                                // A single name that is not a category key retrieves just that
                                // statistic.
                                res = device.RetrieveStatistic(result);
                                break;
                        }
                        break;

                    default:
                        res = device.RetrieveStatistics(keys.ToArray());
                        break;
                }
            });
            return res;
        }

        /// <summary>
        /// Updating Statistics
        /// </summary>
        /// <param name="StatisticsBuffer">Statistics buffer pointer</param>
        public void UpdateStatistics(StatisticList StatisticsBuffer)
        {
            // Each entry becomes a POS for .NET Statistic carrying both name and value, and the
            // count then picks the driver overload.
            this.PerformActionSafe(sessionContext =>
            {
                Microsoft.PointOfService.RFIDScanner device = this.ConcretizationDevice(sessionContext.Device);
                var list = new List<Microsoft.PointOfService.Statistic>();
                foreach (UnifiedPOS.RFIDScanner.V1_3.Statistic statistic in (UnifiedPOS.RFIDScanner.V1_3.StatisticList)StatisticsBuffer)
                {
                    list.Add(new Microsoft.PointOfService.Statistic(statistic.Name, statistic.Value));
                }
                switch (list.Count)
                {
                    // Unlike reset and retrieve, zero entries still call the array overload, with
                    // an empty array.
                    case 0:
                        device.UpdateStatistics(list.ToArray());
                        break;

                    case 1:
                        var statistic = list[0];
                        switch (statistic.Name)
                        {
                            case "":
                                // A single entry named "", "M_" or "U_" sets every statistic in
                                // that category to the entry's value. Example: one entry ("M_", v)
                                // updates all manufacturer statistics to v.
                                device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.All, statistic.Value);
                                break;

                            case "M_":
                                device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer, statistic.Value);
                                break;

                            case "U_":
                                device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Upos, statistic.Value);
                                break;

                            default:
                                // Any other single entry updates only the statistic of that name.
                                device.UpdateStatistic(statistic.Name, statistic.Value);
                                break;
                        }
                        break;

                    default:
                        // Two or more entries go to the array overload as given; category keys
                        // among them are not expanded.
                        device.UpdateStatistics(list.ToArray());
                        break;
                }
            });
        }

        #endregion
    }
}
