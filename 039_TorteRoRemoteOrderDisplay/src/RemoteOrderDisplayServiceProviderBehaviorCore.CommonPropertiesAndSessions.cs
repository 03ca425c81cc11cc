/*
 * Exposes one RemoteOrderDisplay device to remote consumers, where each call names its session by
 * ConsumerID. Every device access is looked up through the session context and run as a lambda on
 * that session's DeviceThread, and each result is passed back through a captured local. Device
 * failures of type PosControlException become FaultException<UposException> with the error code
 * mapped through the Convert table; any other exception is logged and rethrown unchanged. The
 * session lifecycle is OpenSession, then OpenDevice, then CloseDevice, then CloseSession.
 * OpenSession is the only method that registers a context, so the others depend on it having run
 * first. GetEncryptedClaimedConsumerID scans all sessions to find the one whose device reports
 * Claimed.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Reflection;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using Microsoft.PointOfService;
using TorteRo.Common;
using UnifiedPOS.RemoteOrderDisplayEvents.V1_3;
using UnifiedPOS.RemoteOrderDisplay.V1_3;

#pragma warning disable 1591


namespace TorteRo.RemoteOrderDisplay
{
    /// <summary>
    /// RemoteOrderDisplayService本体クラス
    /// RemoteOrderDisplay service provider behavior class
    /// </summary>
    public partial class RemoteOrderDisplayServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.RemoteOrderDisplay.V1_3.RemoteOrderDisplay, IDisposable
    {

        // ==================================================================

        #region RemoteOrderDisplay interface

        /// <summary>
        /// サーバーで受信したイベントを一時的に保存するかどうかを取得
        /// Get whether to temporarily store the event received by the server
        /// </summary>
        public virtual bool GetFreezeEvents(String ConsumerID)
        {
            // The same pattern repeats in every accessor below: look up the session, run the
            // device access inside the lambda, and read the captured local only after
            // ExecuteOnWorkerThread has returned.
            try
            {
                // default(bool) is false, and that is the value returned if the lambda never
                // assigns to value.
                bool value = default(bool);

                // Nothing here checks ConsumerID. Whatever GetSessionContext throws for an unknown
                // ID goes through the catch blocks below.
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => {
                    value = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                });
                return value;

            }
            catch (PosControlException e)
            {
                // The fault is built from the PosControlException. Its ErrorCode is looked up in
                // the Convert table and cast to the service's ErrorCode enum. ErrorCodeExtended
                // and the message are copied over as they are.
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                // A bare throw rethrows the exception object with its original stack trace, so
                // nothing is wrapped or converted for errors that are not PosControlException.
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// サーバーで受信したイベントを一時的に保存するかどうかを設定
        /// Set whether to temporarily store the event received by the server
        /// </summary>
        /// <param name="FreezeEvents"></param>
        public virtual void SetFreezeEvents(String ConsumerID, bool FreezeEvents)
        {
            // The new value is applied to the device on the session's worker thread, the same
            // thread that opened it in OpenDevice.
            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => {
                    // The assignment happens inside the lambda, so any exception thrown by the
                    // device's setter is handled by the catch blocks here, provided the worker
                    // thread passes it back.
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
                });


            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// サーバーで受信した電源イベント通知値を取得
        /// Gets the power event notification value received by the server
        /// </summary>
        public virtual UnifiedPOS.RemoteOrderDisplay.V1_3.PowerNotification GetPowerNotify(String ConsumerID)
        {
            try
            {
                // The device's PowerNotify is an enum from Microsoft.PointOfService. The cast
                // below converts it to the service enum by its underlying number, so the two enums
                // must keep matching numeric values.
                UnifiedPOS.RemoteOrderDisplay.V1_3.PowerNotification value = default(UnifiedPOS.RemoteOrderDisplay.V1_3.PowerNotification);

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => {
                    // An enum cast never fails at run time. A device value with no named member in
                    // the service enum is passed through as its bare number.
                    value = (UnifiedPOS.RemoteOrderDisplay.V1_3.PowerNotification)ConcretizationDevice(sessionContext.Device).PowerNotify;
                });
                return value;

            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// サーバーで受信した電源イベント通知値を設定
        /// Set the power event notification value received by the server
        /// </summary>
        /// <param name="PowerNotify"></param>
        public virtual void SetPowerNotify(String ConsumerID, UnifiedPOS.RemoteOrderDisplay.V1_3.PowerNotification PowerNotify)
        {
            // The service enum is converted to the library enum before the try block, so the
            // lambda captures a value that is already converted. An enum cast cannot throw, so
            // leaving it outside the handlers loses nothing.
            Microsoft.PointOfService.PowerNotification tmpPowerNotify = (Microsoft.PointOfService.PowerNotification)PowerNotify;

            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => {
                    // Setting PowerNotify runs on the worker thread like every other device access
                    // in this class.
                    ConcretizationDevice(sessionContext.Device).PowerNotify = tmpPowerNotify;
                });

            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// デバイスの現在の電力状態を取得
        /// Gets the current power state of the device
        /// </summary>
        public virtual UnifiedPOS.RemoteOrderDisplay.V1_3.PowerState GetPowerState(String ConsumerID)
        {
            try
            {
                // default(PowerState) is the enum member whose value is 0. It is returned only if
                // the lambda does not assign value.
                UnifiedPOS.RemoteOrderDisplay.V1_3.PowerState value = default(UnifiedPOS.RemoteOrderDisplay.V1_3.PowerState);

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => {
                    // The cast matches members by number, the same way as in GetPowerNotify.
                    value = (UnifiedPOS.RemoteOrderDisplay.V1_3.PowerState)ConcretizationDevice(sessionContext.Device).PowerState;
                });
                return value;

            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// デバイスの現在の状態を取得
        /// Gets the current state of the device
        /// </summary>
        public virtual UnifiedPOS.RemoteOrderDisplay.V1_3.ControlState GetState(String ConsumerID)
        {
            try
            {
                // The session's ControlState is read from the device's State property, not from
                // anything kept in the session context.
                UnifiedPOS.RemoteOrderDisplay.V1_3.ControlState value = default(UnifiedPOS.RemoteOrderDisplay.V1_3.ControlState);

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => {
                    // As with the power enums, the library's State is converted to the service
                    // enum by its numeric value.
                    value = (UnifiedPOS.RemoteOrderDisplay.V1_3.ControlState)ConcretizationDevice(sessionContext.Device).State;
                });
                return value;

            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// デバイスの機能判断フラグ取得
        /// Device function judgment flag acquisition
        /// </summary>
        public virtual bool GetCapCompareFirmwareVersion(String ConsumerID)
        {
            try
            {
                // The capability flag is read from the device on each call; nothing is cached in
                // the session.
                bool value = default(bool);

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => {
                    // The device's capability for firmware version comparison is returned as is.
                    value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
                });
                return value;

            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// デバイスの機能判断フラグ取得
        /// Device function judgment flag acquisition
        /// </summary>
        public virtual bool GetCapUpdateFirmware(String ConsumerID)
        {
            try
            {
                // Like the flag above, this is read live from the device through the worker
                // thread.
                bool value = default(bool);

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => {
                    // The device's firmware update capability is returned as is.
                    value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
                });
                return value;

            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// デバイスドライバのUPOSインターフェース仕様を取得
        /// Gets the UPOS interface specification of the device driver
        /// </summary>
        public virtual String GetDeviceControlDescription(String ConsumerID)
        {
            // The lookup is done only for its side effect of validating the ConsumerID, and its
            // result is thrown away. The description comes from a field of this class, not from
            // the device. This method uses neither the worker thread nor the try/catch, so a
            // lookup failure reaches the caller unlogged.
            GetSessionContext(ConsumerID);
            return _deviceControlDescription;
        }
        /// <summary>
        /// デバイスドライババージョンを取得
        /// Retrieve the device driver version
        /// </summary>
        public virtual UnifiedPOS.RemoteOrderDisplay.V1_3.UposVersion GetDeviceControlVersion(String ConsumerID)
        {
            // Same as GetDeviceControlDescription: the ID is checked, and then the class field
            // _deviceControlVersion is returned without touching the device or the worker thread.
            GetSessionContext(ConsumerID);
            return _deviceControlVersion;
        }
        /// <summary>
        /// 製造メーカー指定の許可する文字列の長さで製造メーカー名、モデル名などの情報を取得
        /// Manufacturer name, model name and other information with manufacturer specified length of string allowed
        /// </summary>
        public virtual String GetDeviceServiceDescription(String ConsumerID)
        {
            try
            {
                // default(String) is null, so null is returned if the lambda does not assign a
                // description.
                String value = default(String);

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => {
                    // This reads the service object's description, which is separate from the
                    // physical device's description read by GetPhysicalDeviceDescription.
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                });
                return value;

            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// デバイスサービスのバージョンを取得
        /// Retrieve the version of the device service
        /// </summary>
        public virtual UnifiedPOS.RemoteOrderDisplay.V1_3.UposVersion GetDeviceServiceVersion(String ConsumerID)
        {
            try
            {
                // The value starts as 0.0.0 and is replaced by the device's ServiceObjectVersion
                // on the worker thread.
                System.Version value = new System.Version(0, 0, 0);

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => {
                    value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                });
                return new UnifiedPOS.RemoteOrderDisplay.V1_3.UposVersion() { Build = value.Build, Major = value.Major, Minor = value.Minor };

            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// 物理デバイスの製造メーカー指定の許可された文字列の長さで製造者名、モデル名などの情報を取得
        /// Gets the manufacturer name and model name information with the permitted strings of the manufacturer of the physical device
        /// </summary>
        public virtual String GetPhysicalDeviceDescription(String ConsumerID)
        {
            try
            {
                String value = default(String);

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => {
                    // DeviceDescription comes from the physical device, unlike
                    // ServiceObjectDescription read in GetDeviceServiceDescription.
                    value = ConcretizationDevice(sessionContext.Device).DeviceDescription;
                });
                return value;

            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// 物理デバイスのモデル名と製造メーカー名を取得
        /// Retrieve physical device model name and manufacturer name
        /// </summary>
        public virtual String GetPhysicalDeviceName(String ConsumerID)
        {
            try
            {
                String value = default(String);

                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => {
                    // The device name is read live on the worker thread; nothing is stored in the
                    // session.
                    value = ConcretizationDevice(sessionContext.Device).DeviceName;
                });
                return value;

            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Stores the names of the properties that this session wants sent with its events. A null
        /// list clears the setting right away on the calling thread. A non-null list is copied name
        /// by name on the device worker thread, so later changes to the caller's list do not reach
        /// the session; a name the device has no public property of clears the setting and is
        /// refused with an ArgumentException, which reaches the consumer as a fault.
        /// </summary>
        public void SetEventRequestProperties(String ConsumerID, PropertyNameList list)
        {
            try
            {
                WorkerThreadHolder.TargetMethod method = null;
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // A null list is handled on the calling thread and never goes through the worker
                // thread.
                if (list == null)
                {
                    sessionContext.EventRequestProperties = null;
                }
                else
                {
                    // The validation and the copy both run as one lambda on the worker thread, so
                    // they are ordered with the session's other device operations.
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(method ?? (method = () =>
                    {
                        // GetType gives the runtime type of the device object, so properties
                        // declared on a derived device class are accepted as well.
                        Type type = ConcretizationDevice(sessionContext.Device).GetType();
                        // The previous setting is replaced before any name is checked. An empty
                        // list leaves an empty, non-null list, which is distinct from the null
                        // that a null argument sets. Duplicate names are added once per
                        // occurrence.
                        sessionContext.EventRequestProperties = new List<String>();
                        foreach (String propertyName in list)
                        {
                            // Type.GetProperty(string) matches only public properties and is
                            // case-sensitive. For example, "FreezeEvents" is accepted, but
                            // "freezeevents" fails here.
                            if (type.GetProperty(propertyName) == null)
                            {
                                sessionContext.EventRequestProperties = null;
                                throw new ArgumentException("Device does not have the specified property:" + propertyName);
                            }
                            sessionContext.EventRequestProperties.Add(propertyName);
                        }
                    }));
                }

            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

        #region RemoteOrderDisplayService interface

        /// <summary>
        /// 排他権利情報の取得
        /// </summary>
        /// <returns>変更不可。この呼び出しは、排他権利を獲得した側からのセッションID(consumerID)が返却される。
        /// 暗号化されて返却される。</returns>
        public virtual String GetEncryptedClaimedConsumerID()
        {
            try
            {
                // The session IDs are fetched once. Every pass of the loop below walks this same
                // collection, so sessions opened during the scan are not considered.
                ICollection<String> ids = GetAllSessionIDs();
                // failedIds limits the restarts. Each ID can trigger at most one new pass, so with
                // N IDs there are at most N+1 passes. For example, with IDs A, B and C where B
                // fails twice: pass 1 reads A, B fails, restart; pass 2 reads A, B fails again and
                // is skipped, then C is read.
                HashSet<String> failedIds = new HashSet<String>();

                String claimedConsumerID = null;

                bool retry = true;
                // The loop ends when a pass finishes without asking for a restart or when a
                // claimed session has been found. An empty ID collection gives one empty pass and
                // then null.
                while (retry && claimedConsumerID == null)
                {
                    // Cleared at the start of each pass, so only a new failure in this pass can
                    // cause another one.
                    retry = false;
                    foreach (String id in ids)
                    {
                        ISessionContext sessionContext = null;
                        try
                        {
                            sessionContext = GetSessionContext(id);
                            sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                            {
                                // Claimed is read on the session's own worker thread. The first
                                // session in iteration order that reports Claimed wins.
                                if (ConcretizationDevice(sessionContext.Device).Claimed)
                                {
                                    claimedConsumerID = id;
                                }
                            });
                            // This break leaves the foreach. Since claimedConsumerID is now set,
                            // the while condition also fails and the scan stops.
                            if (claimedConsumerID != null)
                            {
                                break;
                            }
                        }
                        catch (KeyNotFoundException)
                        {
                        }
                        catch (InvalidOperationException)
                        {
                            // An InvalidOperationException ends this pass and starts the scan
                            // again from the first ID of the same snapshot. A session that fails
                            // again on a later pass is skipped.
                            if (failedIds.Add(id))
                            {
                                retry = true;
                                break;
                            }
                        }
                        catch (PosControlException)
                        {
                        }
                    }
                }
                // The consumer ID is encrypted by EncryptConsumerID before it is returned; the
                // plain ID is never returned to the caller.
                if (claimedConsumerID != null)
                {
                    return EncryptConsumerID(claimedConsumerID);
                }
                //該当空がない場合はEncryptedConsumerIDのnullを返す。
                return null;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// セッションを開く。
        /// </summary>
        /// <param name="ConsumerID"></param>
        /// <param name="EndpointAddress"></param>
        public virtual void OpenSession(String ConsumerID, String EndpointAddress)
        {

            try
            {
                UnifiedPOS.RemoteOrderDisplayEvents.V1_3.RemoteOrderDisplayEvent proxyEvent = null;
                // A null EndpointAddress leaves proxyEvent null, so the session is created without
                // an event callback channel.
                if (EndpointAddress != null)
                {
                    // The ChannelFactory takes its binding and contract settings from the client
                    // endpoint configuration named "RemoteOrderDisplayEventPort". The caller's
                    // EndpointAddress replaces that configuration's address.
                    ChannelFactory<UnifiedPOS.RemoteOrderDisplayEvents.V1_3.RemoteOrderDisplayEvent> channelEvent = new ChannelFactory<UnifiedPOS.RemoteOrderDisplayEvents.V1_3.RemoteOrderDisplayEvent>("RemoteOrderDisplayEventPort", new EndpointAddress(EndpointAddress));
                    proxyEvent = channelEvent.CreateChannel();
                }
                // The context is only created here. It is not visible to GetSessionContext until
                // AddSession runs at the end.
                ISessionContext sessionContext = CreateSessionContext(ConsumerID, proxyEvent);
                // The session's service-level events are routed to this class's handlers before
                // the session is registered, so no event raised after registration can miss them.
                sessionContext.ServiceDirectIOEvent += new EventHandler<DirectIOEventArgs>(SessionContext_ServiceDirectIOEvent);
				sessionContext.ServiceDataEvent += new EventHandler<DataEventArgs>(SessionContext_ServiceDataEvent);
				sessionContext.ServiceErrorEvent += new EventHandler<DeviceErrorEventArgs>(SessionContext_ServiceErrorEvent);
				sessionContext.ServiceOutputCompleteEvent += new EventHandler<OutputCompleteEventArgs>(SessionContext_ServiceOutputCompleteEvent);
				sessionContext.ServiceStatusUpdateEvent += new EventHandler<StatusUpdateEventArgs>(SessionContext_ServiceStatusUpdateEvent);
                // OperationContext.Current is used here, so this method must run inside a WCF
                // operation call. The endpoint whose address equals the channel's local address
                // supplies the session's configuration.
                foreach (ServiceEndpoint endpoint in OperationContext.Current.Host.Description.Endpoints)
                {
                    if (endpoint.Address.Equals(OperationContext.Current.Channel.LocalAddress))
                    {
                        ConfigDeviceBehavior configDeviceBehavior = endpoint.Behaviors.Find<ConfigDeviceBehavior>();
                        // If that endpoint has no ConfigDeviceBehavior, the session keeps whatever
                        // defaults its context already had.
                        if (configDeviceBehavior != null)
                        {
                            sessionContext.DeviceName = configDeviceBehavior.deviceName;
                            sessionContext.ProviderSessionTimeout = configDeviceBehavior.providerSessionTimeout;
                            // Positive values are taken as seconds and stored in milliseconds;
                            // zero and negative values are passed through unchanged. For example,
                            // 30 becomes 30000, and -1 stays -1.
                            sessionContext.EventPollingTimeout = configDeviceBehavior.eventPollingTimeout > 0 ? configDeviceBehavior.eventPollingTimeout * 1000 : configDeviceBehavior.eventPollingTimeout;
                            sessionContext.EventResponseTimeout = configDeviceBehavior.eventResponseTimeout > 0 ? configDeviceBehavior.eventResponseTimeout * 1000 : configDeviceBehavior.eventResponseTimeout;
                            sessionContext.CodePageConversion = configDeviceBehavior.codePageConversion;
                        }
                    }
                }
                // Registration comes last. If anything above throws, no session is added for this
                // ConsumerID.
                AddSession(ConsumerID, sessionContext);
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// デバイスをオープンする。
        /// </summary>
        public virtual void OpenDevice(String ConsumerID)
        {

            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => {
                    // The device is created, opened and hooked on the session's worker thread, so
                    // the open happens on the same thread that later reads and writes this device.
                    // DisposeDevice unhooks the same events.
                    base.OpenDeviceInSessionContext(sessionContext, "RemoteOrderDisplay", sessionContext.DeviceName);
                    // The typed RemoteOrderDisplay is taken from the context only after
                    // OpenDeviceInSessionContext has created it.
                    Microsoft.PointOfService.RemoteOrderDisplay device = ConcretizationDevice(sessionContext.Device);
                    // Handlers are attached only after Open returns, so if Open throws, the device
                    // is left with none of this session's handlers.
                    device.Open();
                    // The handlers come from the session context, so device events feed that
                    // session's own event path.
                    device.DataEvent += sessionContext.DeviceDataEventHandler;
                    device.DirectIOEvent += sessionContext.DeviceDirectIOEventHandler;
                    device.ErrorEvent += sessionContext.DeviceErrorEventHandler;
                    device.OutputCompleteEvent += sessionContext.DeviceOutputCompleteEventHandler;
                    device.StatusUpdateEvent += sessionContext.DeviceStatusUpdateEventHandler;
                });

            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// デバイスをクローズする。
        /// </summary>
        public virtual void CloseDevice(String ConsumerID)
        {

            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => {
                    // Disposal runs on the same worker thread that opened the device. The session
                    // itself stays registered and can open the device again.
                    DisposeDevice(sessionContext);
                });

            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// セッションをクローズする。
        /// </summary>
        public virtual void CloseSession(String ConsumerID)
        {

            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                // Resources are released before the context is removed. If CloseSessionResources
                // throws, RemoveSessionContext is skipped and the session stays registered.
                CloseSessionResources(sessionContext);
                
                // After removal, further calls with this ConsumerID fail at GetSessionContext, and
                // the ID no longer appears in the scan done by GetEncryptedClaimedConsumerID.
                RemoveSessionContext(ConsumerID);

            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }

        #endregion

        #region RemoteOrderDisplay interface method
        /// <summary>
        /// データ受信バッファクリア
        /// Data reception buffer clear
        /// </summary>
        public virtual void ClearInput(String ConsumerID)
        {

            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => {
                    // The input is cleared on the device itself, on the session's worker thread,
                    // like every other device operation in this class.
                    ConcretizationDevice(sessionContext.Device).ClearInput();
                });

            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        /// <summary>
        /// 出力バッファクリア
        /// Output buffer clear
        /// </summary>
        public virtual void ClearOutput(String ConsumerID)
        {

            try
            {
                ISessionContext sessionContext = GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() => {
                    // Output is cleared the same way as input, through the device on the worker
                    // thread.
                    ConcretizationDevice(sessionContext.Device).ClearOutput();
                });

            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw new FaultException<UnifiedPOS.RemoteOrderDisplay.V1_3.UposException>(new UnifiedPOS.RemoteOrderDisplay.V1_3.UposException() { ErrorCode = (UnifiedPOS.RemoteOrderDisplay.V1_3.ErrorCode)RemoteOrderDisplayServiceProviderBehaviorCore.Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }, e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodBase.GetCurrentMethod(), e);
                throw;
            }
        }
        #endregion

    }

}
#pragma warning restore 1591
