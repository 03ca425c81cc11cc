/*
 * Defines the WCF service contract through which a remote consumer drives a cash drawer: open a
 * session and the device, claim and enable it, then open the drawer, wait for it to close, read
 * status, and manage statistics, firmware and power reporting. Every operation is a two-way SOAP
 * call with a fixed Action and ReplyAction URI, so even the void ones make the caller wait for a
 * reply. Each may answer with a UposException fault under one shared fault Action. In the usual
 * UnifiedPOS order a consumer opens, claims and enables the device before drawer operations, and
 * releases and closes it afterwards.
 */
namespace UnifiedPOS.CashDrawer.V1_3 {
    /// <summary>
    /// Service contract of the cash drawer: the operations the provider's core implements.
    /// Properties travel as Get/Set operations, and every call but GenerateConsumerID,
    /// GetEncryptedClaimedConsumerID and GetWSPOSVersion names the caller's session by ConsumerID.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/")]
    public interface CashDrawer {
        /// <summary>
        /// Returns false when the device keeps no statistics, in which case RetrieveStatistics,
        /// ResetStatistics and UpdateStatistics fail under UnifiedPOS. A declared failure reaches a
        /// WCF client as FaultException&lt;UposException&gt;. Because Action is set explicitly,
        /// renaming a C# method keeps its wire action, while editing a URI breaks clients built
        /// against it. Parameter names become message element names, so renaming a parameter
        /// changes the wire format; both points hold for every operation here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetCapStatisticsReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetCapStatisticsReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        bool GetCapStatisticsReporting(string ConsumerID);
        
        /// <summary>
        /// Only when this is true can ResetStatistics and UpdateStatistics change counters;
        /// RetrieveStatistics needs only GetCapStatisticsReporting.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetCapUpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetCapUpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        bool GetCapUpdateStatistics(string ConsumerID);
        
        /// <summary>
        /// Filled by the latest CheckHealth, so read it after that call has returned.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetCheckHealthText", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetCheckHealthTextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        string GetCheckHealthText(string ConsumerID);
        
        /// <summary>
        /// True from a successful Claim by this session until Release or CloseDevice.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetClaimed", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetClaimedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        bool GetClaimed(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        bool GetDeviceEnabled(string ConsumerID);
        
        /// <summary>
        /// A cash drawer is an exclusive-use device in UnifiedPOS, so enabling needs the device
        /// opened and claimed first; drawer operations such as OpenDrawer fail while it is
        /// disabled.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/SetDeviceEnabled", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/SetDeviceEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        bool GetFreezeEvents(string ConsumerID);
        
        /// <summary>
        /// While true, the provider holds events back instead of delivering them; setting it to
        /// false lets the held events go out in order.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/SetFreezeEvents", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/SetFreezeEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        void SetFreezeEvents(string ConsumerID, bool FreezeEvents);
        
        /// <summary>
        /// None means the device cannot report power state, so PowerNotify cannot be enabled;
        /// Standard and Advanced differ in how finely the off and offline states are told apart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetCapPowerReporting", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetCapPowerReportingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        UnifiedPOS.CashDrawer.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        UnifiedPOS.CashDrawer.V1_3.PowerNotification GetPowerNotify(string ConsumerID);
        
        /// <summary>
        /// UnifiedPOS allows this only while the device is disabled, and only when
        /// GetCapPowerReporting is not None.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/SetPowerNotify", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/SetPowerNotifyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        void SetPowerNotify(string ConsumerID, UnifiedPOS.CashDrawer.V1_3.PowerNotification PowerNotify);
        
        /// <summary>
        /// Stays Unknown unless power notification is enabled and the device is enabled.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetPowerState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetPowerStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        UnifiedPOS.CashDrawer.V1_3.PowerState GetPowerState(string ConsumerID);
        
        /// <summary>
        /// Closed before OpenDevice and after CloseDevice; Idle, Busy or Error while open.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetState", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetStateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        UnifiedPOS.CashDrawer.V1_3.ControlState GetState(string ConsumerID);
        
        /// <summary>
        /// Gate for CompareFirmwareVersion; when false, that call fails.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetCapCompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetCapCompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        bool GetCapCompareFirmwareVersion(string ConsumerID);
        
        /// <summary>
        /// Gate for UpdateFirmware; when false, that call fails.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetCapUpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetCapUpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        bool GetCapUpdateFirmware(string ConsumerID);
        
        /// <summary>
        /// The control and service descriptions and versions describe the software layers the
        /// consumer talks through, not the hardware.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetDeviceControlDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetDeviceControlDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        string GetDeviceControlDescription(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetDeviceControlVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetDeviceControlVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        UnifiedPOS.CashDrawer.V1_3.UposVersion GetDeviceControlVersion(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetDeviceServiceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetDeviceServiceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        string GetDeviceServiceDescription(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetDeviceServiceVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetDeviceServiceVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        UnifiedPOS.CashDrawer.V1_3.UposVersion GetDeviceServiceVersion(string ConsumerID);
        
        /// <summary>
        /// This one and GetPhysicalDeviceName describe the hardware itself rather than the software
        /// layers.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetPhysicalDeviceDescription", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetPhysicalDeviceDescriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        string GetPhysicalDeviceDescription(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetPhysicalDeviceName", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetPhysicalDeviceNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        string GetPhysicalDeviceName(string ConsumerID);
        
        /// <summary>
        /// When false, the drawer cannot sense its own state: under UnifiedPOS GetDrawerOpened then
        /// reports false whatever the drawer does, and WaitForDrawerClose cannot detect the close.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetCapStatus", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetCapStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        bool GetCapStatus(string ConsumerID);
        
        /// <summary>
        /// Only meaningful when GetCapStatus is true; tells whether this drawer's state can still
        /// be sensed when more than one drawer is connected.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetCapStatusMultiDrawerDetect", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetCapStatusMultiDrawerDetectResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        bool GetCapStatusMultiDrawerDetect(string ConsumerID);
        
        /// <summary>
        /// A snapshot at call time; WaitForDrawerClose blocks for the same transition instead of
        /// the consumer calling this repeatedly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetDrawerOpened", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetDrawerOpenedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        bool GetDrawerOpened(string ConsumerID);
        
        /// <summary>
        /// Takes no ConsumerID, so the call is not tied to any session.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetEncryptedClaimedConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetEncryptedClaimedConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        string GetEncryptedClaimedConsumerID();
        
        /// <summary>
        /// Registers ConsumerID with the provider together with an endpoint address string; this
        /// comes before OpenDevice, and CloseSession is its counterpart.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/OpenSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/OpenSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        void OpenSession(string ConsumerID, string EndpointAddress);
        
        /// <summary>
        /// Opens the physical device for this session, moving GetState out of Closed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/OpenDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/OpenDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        void OpenDevice(string ConsumerID);
        
        /// <summary>
        /// Under UnifiedPOS closing also drops any claim and disables the device, so a later
        /// OpenDevice has to go through Claim and SetDeviceEnabled again.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/CloseDevice", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/CloseDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        void CloseDevice(string ConsumerID);
        
        /// <summary>
        /// Counterpart of OpenSession, ending the session the ConsumerID named.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/CloseSession", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/CloseSessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        void CloseSession(string ConsumerID);
        
        /// <summary>
        /// Needs the device claimed and enabled; the drawer closing is observed through
        /// GetDrawerOpened or WaitForDrawerClose.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/OpenDrawer", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/OpenDrawerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        void OpenDrawer(string ConsumerID);
        
        /// <summary>
        /// Blocks the request until the drawer is closed, so the reply can take as long as the
        /// drawer stays open and the client's timeout must allow for that. The beep arguments
        /// follow UnifiedPOS: once the drawer has been open for BeepTimeout milliseconds, a tone of
        /// BeepFrequency hertz sounds for BeepDuration milliseconds and repeats after BeepDelay
        /// milliseconds of silence. For example, 5000, 1000, 500 and 2000 give a half-second 1 kHz
        /// beep every 2.5 seconds, starting after 5 seconds.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/WaitForDrawerClose", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/WaitForDrawerCloseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        void WaitForDrawerClose(string ConsumerID, int BeepTimeout, int BeepFrequency, int BeepDuration, int BeepDelay);
        
        /// <summary>
        /// Runs a test at the given HealthCheckLevel; its outcome is not returned but read
        /// afterwards through GetCheckHealthText.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/CheckHealth", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/CheckHealthResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        void CheckHealth(string ConsumerID, UnifiedPOS.CashDrawer.V1_3.HealthCheckLevel Level);
        
        /// <summary>
        /// Timeout is in milliseconds under UnifiedPOS: 0 fails at once if another consumer holds
        /// the device, and -1 waits without limit. A claim is needed before SetDeviceEnabled(true)
        /// can succeed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/Claim", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/ClaimResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        void Claim(string ConsumerID, int Timeout);
        
        /// <summary>
        /// Command and Data are device-specific. WCF passes arguments by value, so any output of
        /// the command comes back only inside the returned DirectIOData. Obj travels as object, so
        /// a value whose type the serializer does not know as a known type cannot be sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/DirectIO", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/DirectIOResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        UnifiedPOS.CashDrawer.V1_3.DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj);
        
        /// <summary>
        /// Gives up the claim; under UnifiedPOS this also disables the device, so it must be
        /// enabled again after a new Claim.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/Release", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/ReleaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        void Release(string ConsumerID);
        
        /// <summary>
        /// StatisticsBuffer selects the statistics to act on; RetrieveStatistics and
        /// UpdateStatistics take the same list type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/ResetStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/ResetStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        void ResetStatistics(string ConsumerID, UnifiedPOS.CashDrawer.V1_3.StatisticList StatisticsBuffer);
        
        /// <summary>
        /// The result is a single string, under UnifiedPOS an XML document of the selected
        /// statistics, rather than a structured list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/RetrieveStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/RetrieveStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        string RetrieveStatistics(string ConsumerID, UnifiedPOS.CashDrawer.V1_3.StatisticList StatisticsBuffer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UpdateStatistics", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UpdateStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        void UpdateStatistics(string ConsumerID, UnifiedPOS.CashDrawer.V1_3.StatisticList StatisticsBuffer);
        
        /// <summary>
        /// FirmwareFileName is a plain string the provider resolves on its own side, so the path
        /// has to make sense on the provider's machine, not the consumer's.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/CompareFirmwareVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/CompareFirmwareVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        UnifiedPOS.CashDrawer.V1_3.CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName);
        
        /// <summary>
        /// The same FirmwareFileName rule applies; CompareFirmwareVersion can check the file before
        /// this call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UpdateFirmware", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UpdateFirmwareResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        void UpdateFirmware(string ConsumerID, string FirmwareFileName);
        
        /// <summary>
        /// Takes no ConsumerID, so a consumer can learn the WS-POS version before opening any
        /// session.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetWSPOSVersion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetWSPOSVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        UnifiedPOS.CashDrawer.V1_3.UposVersion GetWSPOSVersion();
        
        /// <summary>
        /// Returns a CashDrawerEvent for the session; SetEventResponse is the call that sends a
        /// CashDrawerEventResponse back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/PollForUPOSEvent", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/PollForUPOSEventResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        UnifiedPOS.CashDrawer.V1_3.CashDrawerEvent PollForUPOSEvent(string ConsumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/SetEventResponse", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/SetEventResponseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        void SetEventResponse(string ConsumerID, UnifiedPOS.CashDrawer.V1_3.CashDrawerEventResponse Response);
        
        /// <summary>
        /// Typed as int rather than an enum, so the contract itself does not limit its values;
        /// under UnifiedPOS 0 means no conversion, 1 nibble and 2 decimal. Here the parameters are
        /// named consumerID and binaryConversion, and those names appear exactly as written in the
        /// messages.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        int GetBinaryConversion(string consumerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/SetBinaryConversion", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/SetBinaryConversionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        void SetBinaryConversion(string consumerID, int binaryConversion);
        
        /// <summary>
        /// Takes no ConsumerID, so it can be called before any session exists.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GenerateConsumerID", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GenerateConsumerIDResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        string GenerateConsumerID();
        
        /// <summary>
        /// Reports the provider's session timeout for this ConsumerID as a plain int; the contract
        /// does not state its unit.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetProviderSessionTimeout", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/GetProviderSessionTimeoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        int GetProviderSessionTimeout(string ConsumerID);
        
        /// <summary>
        /// Carries only the ConsumerID and returns nothing, yet as a two-way operation the consumer
        /// still waits for the empty reply or a UposException fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/KeepAlive", ReplyAction="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/KeepAliveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnifiedPOS.CashDrawer.V1_3.UposException), Action="http://www.nrf-arts.org/UnifiedPOS/CashDrawer/UposException", Name="UposException")]
        void KeepAlive(string ConsumerID);
    }
}
