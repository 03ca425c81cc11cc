/*
 * Exposes a Microsoft.PointOfService electronic journal device through the
 * UnifiedPOS.ElectronicJournal V1_3 interface, with one public method per operation or property,
 * each taking an ISessionContext. Every method except DisposeDevice, and the Claim call in
 * ClaimDevice, resolves sessionContext.Device with ConcretizationDevice inside a delegate passed
 * to sessionContext.DeviceThread.ExecuteOnWorkerThread, so device access goes through the
 * session's worker thread. Getters return their result through a local that the delegate captures.
 * Overloads with an extra argument write the property instead of reading it. Power and
 * control-state values pass through the Convert indexer between the two libraries' types, and
 * station values are cast through int.
 */
namespace TorteRo.ElectronicJournal
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using TorteRo.Common;
    using Microsoft.PointOfService;

    public partial class  ElectronicJournalServiceProviderBehaviorCore : ServiceProviderBehavior
                                                                        , UnifiedPOS.ElectronicJournal.V1_3.ElectronicJournal
                                                                        , IDisposable
    {            
        #region Construct/Destory - Public

        /// <summary>
        /// Disposes the resolved device directly on the calling thread, not through
        /// ExecuteOnWorkerThread as the other members do; the session context itself is not
        /// changed, so clearing the session's device reference is left to the caller.
        /// </summary>
        public void DisposeDevice(ISessionContext sessionContext)
        {
            this.ConcretizationDevice(sessionContext.Device).Dispose();
        }        

        #endregion        
        #region General Methods - Public
        public void ClearInput(ISessionContext sessionContext)
        {
            // Wrapping the call in a delegate routes device access onto the session's worker
            // thread. Every wrapper below repeats this shape, so any change to how device calls
            // are dispatched must be made in each method separately.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).ClearInput();
            });
        }
        
        public void ClearOutput(ISessionContext sessionContext)
        {
            // Same dispatch as ClearInput; nothing is returned, so the caller gets no result here
            // showing whether any output was pending.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).ClearOutput();
            });
        }               

        /// <summary>
        /// The AddMarker method adds a marker to the ElectronicJournal.OutputID output.
        /// </summary>
        /// <param name="sessionContext"> The typical sessionContext argument that is passed to such methods.</param>
        /// <param name="Marker"> Marker that is to be added to the journal output.</param>
        public void AddMarker(ISessionContext sessionContext, string Marker)
        {
            // Marker is captured by the delegate and passed on as given: no null or empty check is
            // made here, so the device's AddMarker receives exactly what the caller supplied.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).AddMarker(Marker);
            });
        }

        /// <summary>
        /// The CancelPrintContent method cancels the asynchronous printContent
        /// operation of the device.
        /// </summary>
        /// <param name="sessionContext"> The typical sessionContext argument that is passed to such methods.</param>
        public void CancelPrintContent(ISessionContext sessionContext)
        {
            // Returns nothing and makes no check that a print is running, so whatever the device
            // does when there is nothing to cancel applies unchanged.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).CancelPrintContent();
            });
        }

        /// <summary>
        /// The CancelQueryContent method cancels the asynchronous queryContent
        /// operation of the device.
        /// </summary>
        /// <param name="sessionContext"> The typical sessionContext argument that is passed to such methods.</param>
        public void CancelQueryContent(ISessionContext sessionContext)
        {
            // Like CancelPrintContent, this forwards the cancel without checking state first, and
            // the device's own response decides the outcome.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).CancelQueryContent();
            });
        }

        /// <summary>
        /// The EraseMedium method erases the entire medium.
        /// </summary>
        /// <param name="sessionContext"> The typical sessionContext argument that is passed to such methods.</param>
        public void EraseMedium(ISessionContext sessionContext)
        {
            // CapErasableMedium is not consulted before the call; callers that need to know
            // whether erasing is supported can read it through the same session first.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).EraseMedium();
            });
        }

        /// <summary>
        /// The InitializeMedium method initializes the physical medium.
        /// </summary>
        /// <param name="sessionContext"> The typical sessionContext argument that is passed to such methods.</param>
        /// <param name="MediumID"> String that will be used as the
        /// physical medium identifier.</param>
        public void InitializeMedium(ISessionContext sessionContext, string MediumID)
        {
            // MediumID is forwarded unchanged, and CapInitializeMedium is not checked here, so an
            // unsupported request reaches the device as is.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).InitializeMedium(MediumID);
            });
        }

        /// <summary>
        /// The PrintContent method reads the electronic journal of the ElectronicJournal.OutputID and writes it to the printer.
        /// The printing comprises the contents between (and including) the two markers FromMarker and ToMarker.
        /// If either FromMarker or ToMarker does not exist, then the results are
        /// undefined.
        /// </summary>
        /// <param name="sessionContext"> The typical sessionContext argument that is passed to such methods.</param>
        /// <param name="FromMarker">The starting marker for the electronic journal printing.</param>
        /// <param name="ToMarker">The ending marker for the electronic journal printing.</param>
        public void PrintContent(ISessionContext sessionContext, string FromMarker, string ToMarker)
        {
            // Both markers are forwarded in FromMarker, ToMarker order, without any check here
            // that either one exists.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).PrintContent(FromMarker, ToMarker);
            });
        }

        #endregion

        #region Other Methods - Public
        public void ClaimDevice(ISessionContext sessionContext, int timeout, out string claimedConsumerID)
        {
            // Stays null unless the worker-thread check below sees the device as claimed, so an
            // unclaimed device yields a null claimedConsumerID.
            string consumerID = null;
            // A fresh GUID string is created on every call, before the claim is attempted, and
            // becomes the consumer ID only on success; with Guid.ToString's default format it is a
            // 36-character value.
            string id = System.Guid.NewGuid().ToString();
            // Claim runs on the calling thread with the given timeout, outside
            // ExecuteOnWorkerThread, so any exception it throws leaves this method before the
            // Claimed check and before the out parameter is assigned.
            this.ConcretizationDevice(sessionContext.Device).Claim(timeout);
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Reads Claimed on the worker thread after Claim has returned; only a true value
                // assigns the generated id to consumerID.
                if (this.ConcretizationDevice(sessionContext.Device).Claimed)
                {
                    consumerID = id;
                }
            });
            // consumerID holds the GUID only if the delegate has already run and found the device
            // claimed by the time ExecuteOnWorkerThread returns; otherwise the caller receives the
            // null set above.
            claimedConsumerID = consumerID;
        }              

        #endregion

        #region Properties

        public int OutputID(ISessionContext sessionContext)
        {
			// The default 0 is returned if the delegate has not assigned value by the time
			// ExecuteOnWorkerThread returns. Every getter below follows this local-capture pattern
			// with its own default: false, 0, null or a new instance.
			int value = 0;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).OutputId;
            });
			return value;
        }
        
        public bool AutoDisable(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Read fresh from the device on every call; no value is cached in this class, so a
                // setter call followed by this getter reflects whatever the device stored.
                value = this.ConcretizationDevice(sessionContext.Device).AutoDisable;
            });
			return value;
        }
        
        public void AutoDisable(ISessionContext sessionContext, bool AutoDisable)
        {
            // The overload with a bool argument acts as the setter: the value is written to the
            // device on the worker thread and nothing is read back to confirm it.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).AutoDisable = AutoDisable;
            });
        }
        
        public bool AsyncMode(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).AsyncMode;
            });
			return value;
        }
        
        public void AsyncMode(ISessionContext sessionContext, bool AsyncMode)
        {
            // Writes AsyncMode on the device; the write is dispatched like every other device call
            // and does not itself start or stop any PrintContent in progress here.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).AsyncMode = AsyncMode;
            });
        }
        
        public bool CapAddMarker(ISessionContext sessionContext)
        {
			bool value = false;
            // Capability getters from here on only read a device property. None caches its result,
            // so each call dispatches a new read through the worker thread.
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapAddMarker;
            });
			return value;
        }
        
        public bool CapErasableMedium(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapErasableMedium;
            });
			return value;
        }
        
        public bool CapInitializeMedium(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapInitializeMedium;
            });
			return value;
        }
        
        public bool CapMediumIsAvailable(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapMediumIsAvailable;
            });
			return value;
        }
        
        public bool CapPrintContent(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapPrintContent;
            });
			return value;
        }
        
        public bool CapPrintContentFile(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapPrintContentFile;
            });
			return value;
        }
        
        public bool CapRetrieveCurrentMarker(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapRetrieveCurrentMarker;
            });
			return value;
        }
        
        public bool CapRetrieveMarker(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapRetrieveMarker;
            });
			return value;
        }
        
        public bool CapRetrieveMarkerByDateTime(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapRetrieveMarkerByDateTime;
            });
			return value;
        }
        
        public bool CapRetrieveMarkersDateTime(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapRetrieveMarkersDateTime;
            });
			return value;
        }
        
        public int CapStation(ISessionContext sessionContext)
        {
			int value = 0;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // The device's CapStation enum is cast to int, so the caller receives its
                // underlying number; for example, a member with value 2 comes back as 2.
                value = (int)this.ConcretizationDevice(sessionContext.Device).CapStation;
            });
			return value;
        }
        
        public bool CapStorageEnabled(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapStorageEnabled;
            });
			return value;
        }
        
        public bool CapSuspendPrintContent(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapSuspendPrintContent;
            });
			return value;
        }
        
        public bool CapSuspendQueryContent(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapSuspendQueryContent;
            });
			return value;
        }
        
        public bool CapWatermark(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapWatermark;
            });
			return value;
        }
        
        public bool FlagWhenIdle(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Reads FlagWhenIdle on the worker thread; the paired overload below writes it the
                // same way.
                value = this.ConcretizationDevice(sessionContext.Device).FlagWhenIdle;
            });
			return value;
        }
        
        public void FlagWhenIdle(ISessionContext sessionContext, bool FlagWhenIdle)
        {
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                this.ConcretizationDevice(sessionContext.Device).FlagWhenIdle = FlagWhenIdle;
            });
        }
        
        public decimal MediumFreeSpace(ISessionContext sessionContext)
        {
			// The device value is assigned without a cast, so its type converts implicitly to
			// decimal; MediumSize below follows the same pattern, and 0 is returned if nothing is
			// assigned.
			decimal value = 0;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).MediumFreeSpace;
            });
			return value;
        }
        
        public string MediumId(ISessionContext sessionContext)
        {
			string value = null;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // null comes back both when the device's MediumId is null and when the delegate
                // has not assigned value, so the result alone cannot tell those cases apart.
                value = this.ConcretizationDevice(sessionContext.Device).MediumId;
            });
			return value;
        }
        
        public bool MediumIsAvailable(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).MediumIsAvailable;
            });
			return value;
        }
        
        public decimal MediumSize(ISessionContext sessionContext)
        {
			decimal value = 0;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).MediumSize;
            });
			return value;
        }
        
        public int Station(ISessionContext sessionContext)
        {
			int value = 0;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Cast from the device's ElectronicJournalStations value to int, mirroring
                // CapStation, so the caller sees the underlying number.
                value = (int)this.ConcretizationDevice(sessionContext.Device).Station;
            });
			return value;
        }
        
        public void Station(ISessionContext sessionContext, int Station)
        {
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // The int is cast directly to ElectronicJournalStations. C# enum casts do not
                // validate, so a number that matches no defined member still reaches the device as
                // that raw value.
                this.ConcretizationDevice(sessionContext.Device).Station = (ElectronicJournalStations)Station;
            });
        }
        
        public bool StorageEnabled(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).StorageEnabled;
            });
			return value;
        }
        
        public void StorageEnabled(ISessionContext sessionContext, bool StorageEnabled)
        {
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Writes StorageEnabled on the worker thread; CapStorageEnabled is not checked
                // before the write.
                this.ConcretizationDevice(sessionContext.Device).StorageEnabled = StorageEnabled;
            });
        }
        
        public bool Suspended(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Read-only here: the method has no setter overload.
                value = this.ConcretizationDevice(sessionContext.Device).Suspended;
            });
			return value;
        }
        
        public bool Watermark(ISessionContext sessionContext)
        {
			bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).Watermark;
            });
			return value;
        }
        
        public void Watermark(ISessionContext sessionContext, bool WaterMark)
        {
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // The parameter is spelled WaterMark, unlike the method name, and its value is
                // written straight to the device's Watermark property.
                this.ConcretizationDevice(sessionContext.Device).Watermark = WaterMark;
            });
        }

        public UnifiedPOS.ElectronicJournal.V1_3.PowerReporting CapPowerReporting(ISessionContext sessionContext)
        {
            // Starts from the type's default value, which is what the caller gets if the delegate
            // has not assigned value by the time ExecuteOnWorkerThread returns.
            UnifiedPOS.ElectronicJournal.V1_3.PowerReporting value = new UnifiedPOS.ElectronicJournal.V1_3.PowerReporting();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // The device's CapPowerReporting is used as a key into the Convert indexer, and
                // the result is cast to the V1_3 type. PowerNotify, PowerState and State use the
                // same lookup-and-cast, so any change to how Convert maps values affects all of
                // them.
                value = (UnifiedPOS.ElectronicJournal.V1_3.PowerReporting)Convert[this.ConcretizationDevice(sessionContext.Device).CapPowerReporting];
            });
            return value;
        }

        public bool CapStatisticsReporting(ISessionContext sessionContext)
        {
            bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
            });
            return value;
        }

        public bool CapUpdateStatistics(ISessionContext sessionContext)
        {
            bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
            });
            return value;
        }

        public string CheckHealthText(ISessionContext sessionContext)
        {
            string value = null;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CheckHealthText;
            });
            return value;
        }

        public bool Claimed(ISessionContext sessionContext)
        {
            bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // ClaimDevice checks this same device property to decide whether to return a
                // consumer ID.
                value = this.ConcretizationDevice(sessionContext.Device).Claimed;
            });
            return value;
        }

        public bool DeviceEnabled(ISessionContext sessionContext)
        {
            bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).DeviceEnabled;
            });
            return value;
        }

        public void DeviceEnabled(ISessionContext sessionContext, bool DeviceEnabled)
        {
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Enabling or disabling is written to the device on the worker thread; what the
                // device requires first, such as being claimed, is left to the device.
                this.ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
            });
        }

        public bool FreezeEvents(ISessionContext sessionContext)
        {
            bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).FreezeEvents;
            });
            return value;
        }

        public void FreezeEvents(ISessionContext sessionContext, bool FreezeEvents)
        {
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Written to the device like the other setters, with no local record of the frozen
                // state kept here.
                this.ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
            });
        }

        public UnifiedPOS.ElectronicJournal.V1_3.PowerNotification PowerNotify(ISessionContext sessionContext)
        {
            UnifiedPOS.ElectronicJournal.V1_3.PowerNotification value = new UnifiedPOS.ElectronicJournal.V1_3.PowerNotification();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Same conversion as CapPowerReporting: the device's value is the Convert key, and
                // the result is cast to the V1_3 PowerNotification.
                value = (UnifiedPOS.ElectronicJournal.V1_3.PowerNotification)Convert[this.ConcretizationDevice(sessionContext.Device).PowerNotify];
            });
            return value;
        }

        public void PowerNotify(ISessionContext sessionContext, UnifiedPOS.ElectronicJournal.V1_3.PowerNotification PowerNotify)
        {
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Converts in the other direction: the V1_3 value is the key and the result is
                // cast to Microsoft.PointOfService.PowerNotification, so Convert must accept
                // values of both libraries' types as keys.
                this.ConcretizationDevice(sessionContext.Device).PowerNotify = (PowerNotification)Convert[PowerNotify];
            });
        }

        public UnifiedPOS.ElectronicJournal.V1_3.PowerState PowerState(ISessionContext sessionContext)
        {
            UnifiedPOS.ElectronicJournal.V1_3.PowerState value = new UnifiedPOS.ElectronicJournal.V1_3.PowerState();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Read-only: PowerState and State below have no setter overloads, and both go
                // through Convert before being returned.
                value = (UnifiedPOS.ElectronicJournal.V1_3.PowerState)Convert[this.ConcretizationDevice(sessionContext.Device).PowerState];
            });
            return value;
        }

        public UnifiedPOS.ElectronicJournal.V1_3.ControlState State(ISessionContext sessionContext)
        {
            UnifiedPOS.ElectronicJournal.V1_3.ControlState value = new UnifiedPOS.ElectronicJournal.V1_3.ControlState();
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // The device's control state is mapped through Convert to the V1_3 ControlState; a
                // new default instance is returned if no value is assigned.
                value = (UnifiedPOS.ElectronicJournal.V1_3.ControlState)Convert[this.ConcretizationDevice(sessionContext.Device).State];
            });
            return value;
        }

        public bool CapCompareFirmwareVersion(ISessionContext sessionContext)
        {
            bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
            });
            return value;
        }

        public bool CapUpdateFirmware(ISessionContext sessionContext)
        {
            bool value = false;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
            });
            return value;
        }

        public string ServiceObjectDescription(ISessionContext sessionContext)
        {
            string value = null;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Descriptive strings such as this one, DeviceDescription and DeviceName are
                // returned as the device reports them, with null as the default if nothing is
                // assigned.
                value = this.ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
            });
            return value;
        }

        public Version ServiceObjectVersion(ISessionContext sessionContext)
        {
            Version value = null;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Returns a System.Version, or null if the delegate does not assign one.
                value = this.ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
            });
            return value;
        }

        public string DeviceDescription(ISessionContext sessionContext)
        {
            string value = null;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).DeviceDescription;
            });
            return value;
        }

        public string DeviceName(ISessionContext sessionContext)
        {
            string value = null;
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                value = this.ConcretizationDevice(sessionContext.Device).DeviceName;
            });
            return value;
        }

        public void EventRequestProperties(ISessionContext sessionContext, UnifiedPOS.ElectronicJournal.V1_3.PropertyNameList list)
        {
            sessionContext.DeviceThread.ExecuteOnWorkerThread(delegate
            {
                // Resolves the device once for the whole list rather than once per name.
                // Reflection uses its runtime type, so properties declared on a derived device
                // class are found as well.
                Microsoft.PointOfService.ElectronicJournal device = this.ConcretizationDevice(sessionContext.Device);
                Type type = device.GetType();

                // A new list replaces any previous selection at the start, so each call fully
                // redefines the requested properties; an empty list leaves an empty, non-null
                // selection.
                sessionContext.EventRequestProperties = new List<string>();
                PropertyInfo propertyInfo;
                foreach (string name in list)
                {
                    // Type.GetProperty(string) matches public properties by exact, case-sensitive
                    // name, so "claimed" does not find Claimed. It throws AmbiguousMatchException
                    // if more than one property has that name, and duplicate names in list are
                    // each added, giving repeated entries.
                    propertyInfo = type.GetProperty(name);
                    if (propertyInfo == null)
                    {
                        // On the first unknown name the whole selection is set to null, discarding
                        // names already added. For example, with ["Claimed", "Foo"], Claimed is
                        // added, Foo fails, and EventRequestProperties ends as null instead of
                        // holding Claimed.
                        sessionContext.EventRequestProperties = null;
                        // The exception is thrown inside the worker-thread delegate, so how it
                        // reaches the caller depends on ExecuteOnWorkerThread.
                        throw new System.ArgumentException("Device does not have the specified property:" + name);
                    }
                    // Only the name is stored; the PropertyInfo found by the lookup serves solely
                    // to confirm that the property exists and is then discarded.
                    sessionContext.EventRequestProperties.Add(name);
                }
            }
            );
        }
        #endregion     


    }	
}
