using System;
using System.Security.Permissions;
using System.Reflection;
using System.Collections.Generic;
using TorteRo.Common;
using Microsoft.PointOfService;
using RemoteOrderDisplayDevice = Microsoft.PointOfService.RemoteOrderDisplay;
using UnifiedPOS.RemoteOrderDisplay.V1_3;

namespace TorteRo.RemoteOrderDisplay
{
    public partial class RemoteOrderDisplayServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay, IDisposable
    {
        #region RemoteOrderDisplay metod

        #region StatusUpdateEvent
        public event EventHandler<StatusUpdateEventArgsWsPOS> StatusUpdateEvent;

        private void RemoteOrderDisplay_StatusUpdateEvent(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
        {
            // The consumer ID was stored in the device's open properties under the handler
            // property name, which is how an event raised by a shared device is routed back to the
            // one client session that owns it. A device opened without that entry fails the cast
            // or the lookup here.
            string consumerID = (string)((PosCommon)sender).OpenProperties[this.HandlerCommonPropertyName];
            ISessionContext sessionContext = base.GetSessionContext(consumerID);
            StatusUpdateEventArgsWsPOS ws = new StatusUpdateEventArgsWsPOS();
            ws.SourceTime = e.SourceTime;
            ws.Status = e.Status;
            // Only the source time and status are copied across. The callback goes straight to
            // this session's client channel, not through the StatusUpdateEvent field declared
            // above.
            sessionContext.clientCallBack.StatusUpdateEvent(ws);
        }
        #endregion


        #region DataEvent
        public int DataCount
        {
            get
            {
                int value = 0;
                try
                {
                    // Each member follows the same pattern: lock the caller's session, then run
                    // the device access through SafetyCall on that session. The catch blocks only
                    // rethrow, so errors reach the caller unchanged.
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).DataCount);
                }
                catch
                {
                    throw;
                }
                return value;
            }

        }

        public event EventHandler<TorteRo.Common.DataEventArgsWsPOS> DataEvent;

        private void RemoteOrderDisplay_DataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
        {
            string consumerID = (string)((PosCommon)sender).OpenProperties[this.HandlerCommonPropertyName];
            ISessionContext sessionContext = base.GetSessionContext(consumerID);
            // A null selection means the client never called SetStatusUpdateEventProperties, or
            // its last call failed. Only the status code is forwarded in that case, and the
            // property conversion is skipped.
            if (sessionContext.EventRequestProperties == null)
            {
                sessionContext.clientCallBack.DataEvent(new DataEventArgsWsPOS(e.Status));
                return;
            }

            string cnvProps;
            // The requested property names are read from the device at event time and flattened
            // into one string, so the client sees the values current when the event is relayed.
            TorteRo.Common.Convert.cnvRemoteOrderDisplayEventProperty(this.ConcretizationDevice(sessionContext.Device), out cnvProps, sessionContext.EventRequestProperties);

            sessionContext.clientCallBack.DataEvent(new DataEventArgsWsPOS(e.Status, cnvProps));
        }

        public bool DataEventEnabled
        {
            get
            {
                bool value = false;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).DataEventEnabled);
                }
                catch
                {
                    throw;
                }
                return value;
            }

            set
            {
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        this.ConcretizationDevice(sessionContext.Device).DataEventEnabled = value);
                }
                catch
                {
                    throw;
                }
            }
        }
        #endregion

        #region DirectIO
        /// <summary>
        /// Directs this remote order display device to perform a device-specific operation.
        /// </summary>
        /// <param name="command">Set the command equal to the number of the requested command. Values in this range are reserved to POS for Future.</param>
        /// <param name="date">A null value is passed.</param>
        /// <param name="obj">Determines the type or content of data passed to or from a device. This method can be used to pass device specific data between the application program and the Remote Order Display device object.</param>
        /// <remarks>
        /// The behavior and validity of all commands are specified by the manufacturers and conform to applicable requirements of the Microsoft Corporation, if any.
        /// On input, the ByRef parameters can express a data value. On output, the ByRef parameters can express a data value and can return a
        /// specific data value related to, or resulting from, the directive.
        /// Any vendor-specific implementation delivered with a device is written to appropriate standards for conversion
        /// to a Microsoft-specified Type/Object (the equivalent of a Microsoft Visual Basic 6.0 Variant). Vendor-specific
        /// values can also be assigned and reported as an appropriate Type: string, integer, byte-array, and the like.
        /// Software applications that use DirectIO must conform to vendor specifications as to proper parameter structure,
        /// and to behaviors as adopted and reported by the vendor of the device.
        /// </remarks>
        public void DirectIO(int command, ref int date, ref string obj)
        {
            ISessionContext sessionContext;
            sessionContext = base.GetLockedSessionContext();
            // The ref arguments are copied into locals because a lambda cannot capture ref
            // parameters. The results are written back only after the device call returns.
            int data = date;
            string text = obj;
            // This prefilled result is what gets copied back if SafetyCall returns without running
            // the device call.
            Microsoft.PointOfService.DirectIOData result = new Microsoft.PointOfService.DirectIOData(data, text);
            base.SafetyCall(sessionContext, () =>
                result = this.ConcretizationDevice(sessionContext.Device).DirectIO(command, data, text));
            date = result.Data;
            // The device may return any object. It is reduced to its ToString text, and a null
            // object stays null, because the contract only carries a string.
            obj = result.Object != null ? result.Object.ToString() : null;
        }
        #endregion

        #region OpenResult
        public int OpenResult
        {
            get
            {
                // This property always throws, because the contract still declares it but there is
                // no device value to return.
                throw new NotSupportedException("*this property is obsoleted*");
            }
        }
        #endregion

        #region OutputId
        public int OutputId
        {
            get
            {
                int value = 0;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).OutputId);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion


        #region CapMapCharacterSet
        public bool CapMapCharacterSet
        {
            get
            {
                bool value = false;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value= this.ConcretizationDevice(sessionContext.Device).CapMapCharacterSet);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion

        #region CapSelectCharacterSet
        public bool CapSelectCharacterSet
        {
            get
            {
                bool value = false;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).CapSelectCharacterSet);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion

        #region CapTone
        public bool CapTone
        {
            get
            {
                bool value = false;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).CapTone);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion

        #region CapTouch
        public bool CapTouch
        {
            get
            {
                bool value = false;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).CapTouch);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion

        #region CapTransaction
        public bool CapTransaction
        {
            get
            {
                bool value = false;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).CapTransaction);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion

        #region AsyncMode
        public bool AsyncMode
        {
            get
            {
                bool value = false;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).AsyncMode);
                }
                catch
                {
                    throw;
                }
                return value;
            }

            set
            {
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        this.ConcretizationDevice(sessionContext.Device).AsyncMode = value);
                }
                catch
                {
                    // As with the other setters, a failure here is rethrown to the caller, and the
                    // device keeps its previous AsyncMode.
                    throw;

                }
            }
        }
        #endregion

        #region AutoToneDuration
        public int AutoToneDuration
        {
            get
            {
                int value = 0;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).AutoToneDuration);
                }
                catch
                {
                    throw;
                }
                return value;
            }

            set
            {
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        this.ConcretizationDevice(sessionContext.Device).AutoToneDuration = value);
                }
                catch
                {
                    throw;
                }
            }
        }
        #endregion

        #region AutoToneFrequency
        public int AutoToneFrequency
        {
            get
            {
                int value = 0;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).AutoToneFrequency);
                }
                catch
                {
                    throw;
                }
                return value;
            }

            set
            {
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        this.ConcretizationDevice(sessionContext.Device).AutoToneFrequency = value);
                }
                catch
                {
                    throw;
                }
            }
        }
        #endregion

        #region CharacterSet
        public int CharacterSet
        {
            get
            {
                int value = 0;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).CharacterSet);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion

        #region CharacterSetList
        public CharacterSetList CharacterSetList
        {
            get
            {
                // The list is built empty and filled in place, so a failed device call still
                // rethrows rather than returning a partly filled list.
                CharacterSetList value = new CharacterSetList();
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value.AddRange(this.ConcretizationDevice(sessionContext.Device).CharacterSetList));
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion


        #region Clocks
        public int Clocks
        {
            get
            {
                int value = 0;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).Clocks);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion

        #region CurrentUnitID
        public int CurrentUnitID
        {
            get
            {
                int value = 0;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = (int)this.ConcretizationDevice(sessionContext.Device).CurrentUnitId);
                }
                catch
                {
                    throw;
                }
                return value;
            }

            set
            {
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        this.ConcretizationDevice(sessionContext.Device).CurrentUnitId = (Microsoft.PointOfService.DeviceUnits)value);
                }
                catch
                {
                    throw;
                }
            }
        }
        #endregion

        #region ErrorString
        public string ErrorString
        {
            get
            {
                string value = string.Empty;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).ErrorString);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion

        #region ErrorUnit
        public int ErrorUnits
        {
            get
            {
                int value = 0;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = (int)this.ConcretizationDevice(sessionContext.Device).ErrorUnits);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }

        #endregion

        #region  EventString
        public string EventString
        {
            get
            {
                string value = string.Empty;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).EventString);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion

        #region EventType
        public int EventType
        {
            get
            {
                int value = 0;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = (int)this.ConcretizationDevice(sessionContext.Device).EventType);
                }
                catch
                {
                    throw;
                }
                return value;
            }

            set
            {
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        this.ConcretizationDevice(sessionContext.Device).EventType = (Microsoft.PointOfService.RemoteOrderDisplayEventTypes)value);
                }
                catch
                {
                    throw;
                }
            }
        }
        #endregion

        #region EventUnitID
        public int EventUnitID
        {
            get
            {
                int value = 0;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = (int)this.ConcretizationDevice(sessionContext.Device).EventUnitId);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion

        #region EventUnits
        public int EventUnits
        {
            get
            {
                int value = 0;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = (int)this.ConcretizationDevice(sessionContext.Device).EventUnits);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion

        #region MapCharacterSet
        public bool MapCharacterSet
        {
            get
            {
                bool value = false;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).MapCharacterSet);
                }
                catch
                {
                    throw;
                }
                return value;
            }

            set
            {
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        this.ConcretizationDevice(sessionContext.Device).MapCharacterSet = value);
                }
                catch
                {
                    throw;
                }
            }
        }
        #endregion

        #region SystemClocks
        public int SystemClocks
        {
            get
            {
                int value = 0;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).SystemClocks);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion

        #region SystemVideoSaveBuffers
        public int SystemVideoSaveBuffers
        {
            get
            {
                int value = 0;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).SystemVideoSaveBuffers);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion

        #region Timeout
        public int Timeout
        {
            get
            {
                int value = 0;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).Timeout);
                }
                catch
                {
                    throw;
                }
                return value;
            }

            set
            {
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        this.ConcretizationDevice(sessionContext.Device).Timeout = value);
                }
                catch
                {
                    throw;
                }
            }
        }
        #endregion

        #region UnitsOnLine
        public int UnitsOnLine
        {
            get
            {
                int value = 0;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = (int)this.ConcretizationDevice(sessionContext.Device).UnitsOnline);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion

        #region VideoDataCount
        public int VideoDataCount
        {
            get
            {
                int value = 0;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).VideoDataCount);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion

        #region VideoMode
        public int VideoMode
        {
            get
            {
                int value = 0;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).VideoMode);
                }
                catch
                {
                    throw;
                }
                return value;
            }

            set
            {
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        this.ConcretizationDevice(sessionContext.Device).VideoMode = value);
                }
                catch
                {
                    throw;
                }
            }
        }
        #endregion

        #region VideoModeList
        public VideoModesList VideoModesList
        {
            get
            {
                VideoModesList value = new VideoModesList();
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                    {
                        Microsoft.PointOfService.VideoMode[] videoModesList = this.ConcretizationDevice(sessionContext.Device).VideoModesList;
                        // Each library VideoMode is copied field by field into the contract type,
                        // because the library type cannot be sent to a remote client as is. The
                        // order of modes is kept.
                        foreach (Microsoft.PointOfService.VideoMode Item in videoModesList)
                        {
                            UnifiedPOS.RemoteOrderDisplay.V1_3.VideoMode temporaryList = new UnifiedPOS.RemoteOrderDisplay.V1_3.VideoMode();
                            temporaryList.Colors = Item.Colors;
                            temporaryList.Columns = Item.Columns;
                            temporaryList.IsColor = Item.IsColor;
                            temporaryList.ModeId = Item.ModeId;
                            temporaryList.Rows = Item.Rows;
                            value.Add(temporaryList);
                        }
                    });
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion

        #region VideoSaveBuffers
        public int VideoSaveBuffers
        {
            get
            {
                int value = 0;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).VideoSaveBuffers);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }
        #endregion


        /// <summary>
        /// Specifies whether or when an application program is notified
        /// by a device of events initiated by the power state transitions
        /// of that device.
        /// </summary>
        /// <value>State is update.</value>
        /// <value>State report only.</value>
        public UnifiedPOS.RemoteOrderDisplay.V1_3.PowerReporting CapPowerReporting
        {
            get
            {
                UnifiedPOS.RemoteOrderDisplay.V1_3.PowerReporting value = new UnifiedPOS.RemoteOrderDisplay.V1_3.PowerReporting();
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = (UnifiedPOS.RemoteOrderDisplay.V1_3.PowerReporting)Convert[this.ConcretizationDevice(sessionContext.Device).CapPowerReporting]);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }

        /// <summary>
        /// Indicates this device service object supports statistics reporting. 
        /// </summary>
        /// <value>True if statistics are supported.</value>
        /// <value>False if statistics are not supported.</value>
        public bool CapStatisticsReporting
        {
            get
            {
                bool value = false;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).CapStatisticsReporting);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }


        /// <summary>
        /// Indicates this device service object supports updating statistics. 
        /// </summary>
        /// <remarks>
        /// The capability to reset statistics is not specified.
        /// </remarks>
        /// <value>True if statistics update is supported.</value>
        /// <value>False if statistics update is not supported.</value>
        public bool CapUpdateStatistics
        {
            get
            {
                bool value = false;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).CapUpdateStatistics);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }


        /// <summary>
        /// Text indicating the results of the most recent health check.
        /// The health check text may include additional information specific to the device service.
        /// For example, this may indicate that a specific part of the device is malfunctioning.
        /// </summary>
        public string CheckHealthText
        {
            get
            {
                string value = String.Empty;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).CheckHealthText);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }

        /// <summary>
        /// Indicates whether the service instance has exclusive access to the device.
        /// This property is only valid for exclusive-use devices.
        /// The exclusive-use mode indicates that the Claim method must be first called with a value
        /// indicating exclusive mode before the device can be used and after it has completed using the device.
        /// With other devices that are sharable-use devices, i.e., that are not exclusive-use devices,
        /// the Claim method need not be called, nor should this attribute be used.
        ///</summary>
        ///<value>True if the device has been claimed for exclusive access
        /// or the device is a Sharable-use device.</value>
        public bool Claimed
        {
            get
            {
                bool value = false;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).Claimed);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }

        /// <summary>
        /// Enables or disables the device for use by an application program.
        /// </summary>
        /// <value>True if the device is enabled and available for use by an application program.
        /// False if the device is disabled and unavailable for use by an application program.</value>
        public bool DeviceEnabled
        {
            get
            {
                bool value = false;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).DeviceEnabled);
                }
                catch
                {
                    throw;
                }
                return value;
            }

            set
            {
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        this.ConcretizationDevice(sessionContext.Device).DeviceEnabled = value);
                }
                catch
                {
                    throw;
                }
            }
        }


        /// <summary>
        /// Inteference prevents device events from occurring. When this attribute is TRUE, normal device event processing
        /// continues, but all file descriptors are frozen to prevent interference. Since the attribute is
        ///settable, it can be set TRUE to prevent events from occurring while a set of statements is executing.
        /// When it is set FALSE again, the events that occurred in the interim are delivered. It is preferable to set the attribute to
        /// FALSE promptly, since freezing events prevents the device from functioning normally.On the other hand,
        /// freezing events increases the likehood that events will be handled in the intended order, because an application can freeze
        ///events while a group of statements executes.
        /// </summary>
        /// <value>True events are prevented from occurring.</value>
        /// <value>False normal event processing occurs.</value>
        public bool FreezeEvents
        {
            get
            {
                bool value = false;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).FreezeEvents);
                }
                catch
                {
                    throw;
                }
                return value;
            }

            set
            {
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        this.ConcretizationDevice(sessionContext.Device).FreezeEvents = value);
                }
                catch
                {
                    throw;
                }
            }
        }


        /// <summary>
        /// Specifies an event type requesting power state events.
        /// </summary>
        /// <value>State is update.</value>
        /// <value>State report only.</value>
        public UnifiedPOS.RemoteOrderDisplay.V1_3.PowerNotification PowerNotify
        {
            get
            {
                UnifiedPOS.RemoteOrderDisplay.V1_3.PowerNotification value = new UnifiedPOS.RemoteOrderDisplay.V1_3.PowerNotification();
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = (UnifiedPOS.RemoteOrderDisplay.V1_3.PowerNotification)Convert[this.ConcretizationDevice(sessionContext.Device).PowerNotify]);
                }
                catch
                {
                    throw;
                }
                return value;
            }

            set
            {
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        this.ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)Convert[(Enum)value]);
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Indicates the current power state of the device.
        /// </summary>
        /// <value>Power state is Undertermined.</value>
        /// <value>Power state is Offline.</value>
        /// <value>Power state is OFF.</value>
        /// <value>Power state is OFFLine.</value>
        /// <value>Power state is Off.OffLi.</value>
        /// <value>Power state is OffOffline.</value>
        /// <value>Power state is ONLine.</value>
        /// <value>Power state is On.OnLi.</value>
        /// <value>Power state is OnOnLine.</value>
        /// <value>Power state is OffOn.</value>
        /// <value>Power state is OnOff.</value>
        public UnifiedPOS.RemoteOrderDisplay.V1_3.PowerState PowerState
        {
            get
            {
                UnifiedPOS.RemoteOrderDisplay.V1_3.PowerState value = new UnifiedPOS.RemoteOrderDisplay.V1_3.PowerState();
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = (UnifiedPOS.RemoteOrderDisplay.V1_3.PowerState)Convert[this.ConcretizationDevice(sessionContext.Device).PowerState]);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }

        /// <summary>
        /// This property returns the state of the device service object.
        /// </summary>
        /// <value>Indicate that the service object is closed.</value>
        /// <value>Indicate that the device service object is idle and a request is accepted.</value>
        /// <value>Indicate that the device service object is busy with previous request and no request is accepted now.</value>
        /// <value>Indicate that the device service object is experiencing an error.</value>
        public UnifiedPOS.RemoteOrderDisplay.V1_3.ControlState State
        {
            get
            {
                UnifiedPOS.RemoteOrderDisplay.V1_3.ControlState value = new UnifiedPOS.RemoteOrderDisplay.V1_3.ControlState();
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = (UnifiedPOS.RemoteOrderDisplay.V1_3.ControlState)Convert[this.ConcretizationDevice(sessionContext.Device).State]);
                }
                catch
                {
                    throw;
                }
                return value;
            }

        }

        /// <summary>
        /// Indicates this device service object supports firmware version comparison. 
        /// </summary>
        /// <value>Firmware version can be compared.</value>
        /// <value>Firmware version cannot be compared.</value>
        public bool CapCompareFirmwareVersion
        {
            get
            {
                bool value = false;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }

        /// <summary>
        /// Indicates this device service object supports firmware updating. 
        /// </summary>
        /// <value>Firmware can be updated by the device service object.</value>
        /// <value>Firmware cannot be updated by the device service object.</value>
        public bool CapUpdateFirmware
        {
            get
            {
                bool value = false;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).CapUpdateFirmware);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }

        /// <summary>
        /// This property returns a description of the device service object.
        /// </summary>
        public string ServiceObjectDescription
        {
            get
            {
                string value = String.Empty;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).ServiceObjectDescription);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }

        /// <summary>
        /// This property returns the device control version number.
        /// </summary>
        public Version ServiceObjectVersion
        {
            get
            {
                Version value = new Version();
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).ServiceObjectVersion);
                }
                catch
                {
                    throw;
                }
                return value;
            }

        }

        /// <summary>
        /// This property returns a description of the device, such as the
        /// manufacturer and model number, and any additional required information.
        /// </summary>
        public string DeviceDescription
        {
            get
            {
                string value = String.Empty;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).DeviceDescription);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }

        /// <summary>
        /// This property returns the device name which is used as
        /// the logical device name on the POS for .NET Configuration file.
        /// </summary>
        public string DeviceName
        {
            get
            {
                string value = String.Empty;
                try
                {
                    ISessionContext sessionContext = base.GetLockedSessionContext();
                    base.SafetyCall(sessionContext, () =>
                        value = this.ConcretizationDevice(sessionContext.Device).DeviceName);
                }
                catch
                {
                    throw;
                }
                return value;
            }
        }


        #endregion

        #region common methodm

        /// <summary>
        /// This method specifies which device-specific properties are to be returned in a
        /// <see cref="StatusUpdateEvent"/> event. The default is for no
        /// device-specific properties to be returned.
        /// </summary>
        /// <param name="list">
        /// Indicates the device-specific parameters and they attribute should be
        /// returned in the status update specific event.
        /// </param>
        /// <remarks>This method can be called at any time between the opening and closing of the device.</remarks>
        /// <exception cref="ArgumentException">
        /// In the case that the Device did not have the specified attributes.
        /// List of property names will be unmodified.
        /// </exception>
        public void SetStatusUpdateEventProperties(PropertyNameList list)
        {
            try
            {
                ISessionContext sessionContext = base.GetLockedSessionContext();
                // The requested list is rebuilt from scratch on every call, so a second call
                // replaces the earlier selection rather than adding to it. If any name is not a
                // public property of the concrete device type, the list is set back to null before
                // throwing. DataEvent then falls back to sending the status alone, and no partial
                // list stays behind.
                base.SafetyCall(sessionContext, () =>
                {
                    // initialize the requested event properties. 
                    RemoteOrderDisplayDevice device = this.ConcretizationDevice(sessionContext.Device);
                    Type deviceType = ((Object)device).GetType();
                    sessionContext.EventRequestProperties = new List<String>();
                    foreach (String propertyName in list)
                    {
                        // check the device properties. 
                        PropertyInfo property = deviceType.GetProperty(propertyName);
                        if (property == null)
                        {
                            // Resetting to null here, not leaving the partly filled list, is what
                            // makes a failed call behave as if no properties were requested at
                            // all.
                            sessionContext.EventRequestProperties = null;
                            throw new ArgumentException("Device does not have the specified property:" + propertyName);
                        }
                        // add device event for property. 
                        sessionContext.EventRequestProperties.Add(propertyName);
                    }
                });
            }
            catch
            {
                throw;
            }
        }
        #region claim
        /// <summary>
        /// This method requests exclusive access to a device.
        /// </summary>
        /// <param name="timeout">
        /// Length of time, in ms., that the Claim method will wait for successful device access before giving up, and throwing an exception.
        /// 
        /// The following values for timeout are established.
        /// PosConst.PIDX_CLAIM_FOREVER Wait forever until the device is claimed.
        /// PosConst.PIDX_CLAIM_NOWAIT Return immediately, with or without claiming the device.
        /// Other values Number of milliseconds to wait before returning.
        /// The return value of the Claimed property indicates whether the device is claimed or not.
        ///  </param>
        /// <exception cref="PosControlException">
        /// See the respective device class method under Microsoft Error() for an extended description of the
        /// source, meaning, and possible client responses to these error codes.
        /// </exception>
        public void Claim(int timeout)
        {
            bool claimed = false;
            // Both handler wrappers are created before the claim, so the same instances are handed
            // to the base and then attached to the device.
            StatusUpdateEventHandlers _statusUpdateEventHandler =
                new StatusUpdateEventHandlers(new EventHandler<Microsoft.PointOfService.StatusUpdateEventArgs>(this.RemoteOrderDisplay_StatusUpdateEvent));

            // DataEventHandler 
            DataEventHandlers _dataEventHandler =
                new DataEventHandlers(new EventHandler<Microsoft.PointOfService.DataEventArgs>(this.RemoteOrderDisplay_DataEvent));

            try
            {
                // The base call reports success through the out flag rather than by throwing, so
                // the handler wiring below runs only when the claim actually succeeded.
                base.Claim(timeout, out claimed, _statusUpdateEventHandler, _dataEventHandler);

                if (claimed)
                {
                    // The handler types are registered with the base before any device event is
                    // hooked, so the base knows about them when events start arriving.
                    base.AddEventHandler(new Type[] 
                    { 
                        typeof(StatusUpdateEventHandlers),
                        typeof(DataEventHandlers) 
                    });

                    string claimedConsumerID = null;
                    // Every open session is polled, and the ID left at the end is the last session
                    // whose device reports Claimed. If no session reports Claimed, no handlers are
                    // attached even though the claim call succeeded.
                    foreach (string id in base.SessionContext.Keys)
                    {
                        ISessionContext sessionContext = base.GetSessionContext(id);
                        // Each check runs through SafetyCall with its own session context, so one
                        // session's device failing does not stop the scan of the others.
                        base.SafetyCall(sessionContext, () =>
                        {
                            if (this.ConcretizationDevice(sessionContext.Device).Claimed)
                            {
                                claimedConsumerID = id;
                            }
                        });
                    }

                    if (claimedConsumerID != null)
                    {
                        ISessionContext claimedSessionContext = base.GetSessionContext(claimedConsumerID);

                        // The handlers are attached to the device of the session that holds the
                        // claim, which is not necessarily the calling session. Each successful
                        // Claim adds another subscription, and nothing shown here removes them.
                        this.ConcretizationDevice(claimedSessionContext.Device).StatusUpdateEvent += _statusUpdateEventHandler.EventHandler;

                        this.ConcretizationDevice(claimedSessionContext.Device).DataEvent += _dataEventHandler.EventHandler;
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region close
        /// <summary>
        /// This method closes the device and releases control of it.
        /// </summary>
        public void Close()
        {
            ISessionContext sessionContext;
             sessionContext = base.GetLockedSessionContext();
            base.SafetyCall(sessionContext, () =>
            {
                // The device is closed first, then the event selection is cleared and the device
                // disposed, and only after that is the session dropped from the table. Removing
                // the session earlier would leave in-flight events unable to find their session by
                // consumer ID.
                this.ConcretizationDevice(sessionContext.Device).Close();
                sessionContext.EventRequestProperties = null;
                DisposeDevice(sessionContext);
                // Removing an anonymous delegate only detaches a handler that is the same delegate
                // instance. A newly created lambda is a separate instance, so this line only
                // detaches a handler if that identical instance was added.
                AppDomain.CurrentDomain.ProcessExit -= delegate
                {
                    DisposeDevice(sessionContext);
                };
                // After this the consumer ID no longer resolves. Any later call from the same
                // client has to open a new session.
                base.SessionContext.Remove(sessionContext.ConsumerID);
            });
        }
        #endregion

        #region ClearInput
        /// <summary>
        /// Clear all pending input data. Overloaded.
        /// </summary>
        /// This method deletes all calculated input data or event that
        /// have occurred but the application has not been acknowledged.
        /// <exception cref="PosControlException">
        /// See the respective device class method under Microsoft Error() for an extended description of the
        /// source, meaning, and possible client responses to these error codes.
        /// </exception>
        public void ClearInput()
        {
            ISessionContext sessionContext;
            sessionContext = base.GetLockedSessionContext();
            base.SafetyCall(sessionContext, () =>
                this.ConcretizationDevice(sessionContext.Device).ClearInput());
        }
        #endregion

        #region ClearOutput
        /// <summary>
        /// Clear output buffers. 
        /// </summary>
        /// This method deletes all input numerical values that
        /// have not yet been sent to the hardware.
        /// <exception cref="PosControlException">
        /// See the respective device class method under Microsoft Error() for an extended description of the
        /// source, meaning, and possible client responses to these error codes.
        /// </exception>
        public void ClearOutput()
        {
            ISessionContext sessionContext;
            sessionContext = base.GetLockedSessionContext();
            base.SafetyCall(sessionContext, () =>
                this.ConcretizationDevice(sessionContext.Device).ClearOutput());
        }
        #endregion

        #region CheckHealth
        /// <summary>
        /// This method requests a device to perform a diagnostic self-test and return the result.
        /// </summary>
        /// <param name="level">
        /// A device-specific value indicating type of self-test to be performed.
        /// POSPrinter_CH_INTERNAL Non-invasive check of device.
        /// POSPrinter_CH_EXTERNAL Non-invasive check of device and connected equipment.
        /// POSPrinter_CH_INTERACTIVE Invasive check, which may require user interaction to correct
        /// any problem found during the check.
        /// </param>
        /// <exception cref="PosControlException">
        /// See the respective device class method under Microsoft Error() for an extended description of the
        /// source, meaning, and possible client responses to these error codes.
        /// </exception>
        /// <remarks>
        /// In OPOS interactive mode, any Reasonable problem found is reported as a Failure type in the HealthCheck event.
        /// If the result of this method is CH_INTERNAL or CH_EXTERNAL and the overall result is Good,
        /// the device then differentiates between unacceptable problems, reported as Failure type,
        /// and acceptable or expected problems, reported as Ok type.
        /// </remarks>
        public void CheckHealth(int level)
        {
            ISessionContext sessionContext;
            sessionContext = base.GetLockedSessionContext();
            base.SafetyCall(sessionContext, () =>
                this.ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)level));
        }
        #endregion

        #region ResetStatistics
        /// <summary>
        /// Resets the specific statistics 
        /// </summary>
        /// <param name="Statistic">
        /// The name of the statistic to be reset.
        /// </param>
        public void ResetStatistic(string Statistic)
        {
            // The name string is split on commas with no trimming, so "A, B" yields "A" and " B".
            // An empty string gives one empty name, and a null string throws before any session is
            // locked.
            string[] Statistics_ = Statistic.Split(',');

            ISessionContext sessionContext;
            sessionContext = base.GetLockedSessionContext();
            base.SafetyCall(sessionContext, () =>
                this.ConcretizationDevice(sessionContext.Device).ResetStatistics(Statistics_));

        }
        #endregion

        #region ResetStatistics
        /// <summary>
        /// Resets the statistics values of the specified Device. 
        /// </summary>
        /// <param name="statistics">
        /// A set of Device statistics.
        /// </param>
        /// <param name="cookie">
        /// Not used.
        /// </param>
        public void ResetStatistics(string statistics, object cookie)
        {
            // The same comma split as ResetStatistic is used here. The cookie is not used.
            string[] Statistics_ = statistics.Split(',');

            ISessionContext sessionContext;
            sessionContext = base.GetLockedSessionContext();
            base.SafetyCall(sessionContext, () =>
                this.ConcretizationDevice(sessionContext.Device).ResetStatistics(Statistics_));

        }
        #endregion

        #region RetrieveStatistics
        /// <summary>
        /// Retrieves the values of the specified statistics from the device. 
        /// </summary>
        public string RetrieveStatistics()
        {
            string statistics = String.Empty;
            ISessionContext sessionContext;
            sessionContext = base.GetLockedSessionContext();
            base.SafetyCall(sessionContext, () =>
                statistics = this.ConcretizationDevice(sessionContext.Device).RetrieveStatistics());

            return statistics;
        }
        #endregion

        #region UpdateFirmware
        /// <summary>
        /// Update the firmware in the device with the firmware file specified. 
        /// </summary>
        /// <param name="firmwareFileName">
        /// Full path name of the firmware file.
        /// </param>
        public void UpdateFirmware(string firmwareFileName)
        {
            ISessionContext sessionContext;
            sessionContext = base.GetLockedSessionContext();
            base.SafetyCall(sessionContext, () =>
                this.ConcretizationDevice(sessionContext.Device).UpdateFirmware(firmwareFileName));

        }
        #endregion

        #region Compare Firmware Version
        /// <summary>
        /// Compares the firmware version of the device with the supplied firmware file. 
        /// </summary>
        /// <param name="firmwareFileName">
        /// Full path name of the firmware file.
        /// </param>
        /// <srcValue>Second firmware file is older than device firmware.</srcValue>
        /// <srcValue>Firmware versions are the same.</srcValue>
        /// <srcValue>Second firmware file is newer than device firmware.</srcValue>
        /// <returns>Return firmware comparison result</returns>
        public int CompareFirmwareVersion(string firmwareFileName)
        {
            int firmwareComparisonResult = 0;
            ISessionContext sessionContext;
            sessionContext = base.GetLockedSessionContext();
            base.SafetyCall(sessionContext, () =>
                firmwareComparisonResult = (int)this.ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(firmwareFileName));
            return firmwareComparisonResult;
        }
        #endregion

        #endregion
    }
}
