/*
 * Holds the per-session state that ties one consumer ID to a POS device. That state covers the
 * device, its name, an optional consumer event port, timeouts, temp-file bookkeeping, and the
 * flags and wait handles that pass device events between a polling thread and the client. The
 * constructor stamps the access time and creates four EventWait signals for the polling handshake,
 * but only when no event port is given. The device event handlers re-raise each device event
 * through the matching Service event, with this context as the sender. Almost every other member
 * is a plain get/set over a private field, with no locking.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.PointOfService;

namespace TorteRo.Common
{
    internal class SessionContextDefaultImpl : ISessionContext
    {
        /// <summary>
        /// Private so that no context can be built without a session ID, device and logger.
        /// </summary>
        private SessionContextDefaultImpl()
        {
        }

        /// <summary>
        /// sessionID becomes ConsumerID, and the session manager removes timed-out sessions by that
        /// value. It should therefore match the key under which the context is stored.
        /// </summary>
        public SessionContextDefaultImpl(string sessionID, PosDevice device, object consumerEventPort, ILog log,string devicename)
        {
            _log = log;
            // Set Last Access Date Time
            LastAccessDateTime = DateTime.Now;
            // Set Session ID
            ConsumerID = sessionID;

            Device = device;
            ConsumerEventPort = consumerEventPort;
            DeviceName = devicename;

            // Create synchronization object
            IsPollingNow = false;
            DeviceThread = new WorkerThreadHolder();
            // With an event port, the four wait handles stay null, so callers must know which mode
            // a context is in before waiting on them.
            if (consumerEventPort == null)
            {
                SetEventResponseCalled = new EventWait();
                DeviceEventHappened = new EventWait();
                OtherPollForUPOSEventCalled = new EventWait();
                PreviousPollForUPOSEventEnded = new EventWait();
            }
            // No event hasn't been received from driver
            UPOSEventHandlingOnGoing = false;
        }

        public PosDevice Device
        {
            get { return _device; }
            set { _device = value; }
        }
        public string DeviceName
        {
            get { return _deviceName; }
            set { _deviceName = value; }
        }

        // ISessionContext.Device.XXXHandler accept only registered EventHandler.
        // So I have to create single event trigger
        public void DeviceDataEventHandler(object sender,DataEventArgs e)
        {
            // The Service events are invoked with no null check, so a subscriber must be attached
            // before these forwarders run. This holds for all six of them.
            ServiceDataEvent(this, e);
        }
        public void DeviceDirectIOEventHandler(object sender,DirectIOEventArgs e)
        {
            ServiceDirectIOEvent(this, e);
        }
        public void DeviceErrorEventHandler(object sender,DeviceErrorEventArgs e)
        {
            ServiceErrorEvent(this, e);
        }
        public void DeviceOutputCompleteEventHandler(object sender,OutputCompleteEventArgs e)
        {
            ServiceOutputCompleteEvent(this, e);
        }

        public void DeviceStatusUpdateEventHandler(object sender,StatusUpdateEventArgs e)
        {
            ServiceStatusUpdateEvent(this, e);
        }

        public void DeviceTransitionEventHandler(object sender,TransitionEventArgs e)
        {
            ServiceTransitionEvent(this, e);
        }




        public string ConsumerID {
            get { return _consumerID; }
            private set { _consumerID = value; }
        }

        // EventHandler messages
        public event EventHandler<DataEventArgs> ServiceDataEvent;
        public event EventHandler<DirectIOEventArgs> ServiceDirectIOEvent;
        public event EventHandler<DeviceErrorEventArgs> ServiceErrorEvent;
        public event EventHandler<OutputCompleteEventArgs> ServiceOutputCompleteEvent;
        public event EventHandler<StatusUpdateEventArgs> ServiceStatusUpdateEvent;
        public event EventHandler<TransitionEventArgs> ServiceTransitionEvent;
 

        public object ConsumerEventPort
        {
            get { return _consumerEventPort; }
            private set { _consumerEventPort = value; }
        }
        // Timestamp of the last access
        public DateTime LastAccessDateTime
        {
            get { return _lastAccessDateTime; }
            // Written at construction and again by SessionManagerDefaultImpl.GetSessionContext on
            // each lookup. The timeout sweep compares it with the current time.
            set { _lastAccessDateTime = value; }
        }

        public IEventWait DeviceEventHappened
        {
            get { return _deviceEventHappened; }
            private set { _deviceEventHappened = value; }
        }
        public IEventWait SetEventResponseCalled
        {
            get { return _setEventResponseCalled; }
            private set { _setEventResponseCalled = value; }
        }

        public IEventWait OtherPollForUPOSEventCalled
        {
            get { return _otherPollForUPOSEventCalled; }
            private set { _otherPollForUPOSEventCalled = value; }
        }

        public IEventWait PreviousPollForUPOSEventEnded
        {
            get { return _previousPollForUPOSEventEnded; }
            private set { _previousPollForUPOSEventEnded = value; }
        }

        // PollingThread sets this value before call HandleEvent()
        public object DeviceEventArgs
        {
            get { return _deviceEventArgs; }
            set { _deviceEventArgs = value; }
        }

        // Client sets this value when return from HandleEvent(). PollingThread accesses this value and
        // calls event response to the driver
        public object DeviceEventResponse
        {
            get { return _deviceEventResponse; }
            set { _deviceEventResponse = value; }
        }

        // if true, wait polling freeze complete during client access UPOS object.
        public bool IsPollingNow
        {
            get { return _isPollingNow; }
            set { _isPollingNow = value; }
        }

        // Indicates SessionContext is already closed.
        public bool IsClosed
        {
            get { return _isClosed ; }
            set { _isClosed = value; }
        }


        // Device Thread
        public WorkerThreadHolder DeviceThread
        {
            get { return _deviceThread; }
            set { _deviceThread = value; }
        }

        // Session Timeout(sec)
        public int ProviderSessionTimeout
        {
            // The timeout sweep reads this as whole seconds. If it is left at the default of 0, a
            // session counts as timed out as soon as any time has passed since its last access.
            get { return _providerSessionTimeout; }
            set { _providerSessionTimeout = value; }
        }

        // Event Polling Timeout(msec)
        public int EventPollingTimeout
        {
            get { return _eventPollingTimeout; }
            set { _eventPollingTimeout = value; }
        }

        // Event Response Timeout(sec)
        public int EventResponseTimeout
        {
            get { return _eventResponseTimeout; }
            set { _eventResponseTimeout = value; }
        }

        public IList<string> TempFileNamesForDeleteWhenCloseDevice
        {
            get
            {
                // Returns the live collection, not a copy. It is a SynchronizedCollection, so each
                // single call locks, but sequences of several calls still need outside locking.
                return _tempFileNamesForDeleteWhenCloseDevice;
            }
        }
 
        public Queue<TempFileUploadUriPair> TempFileUploadUriPairs
        {
            get
            {
                // Also returns the live queue. It is a plain Queue with no locking in this class,
                // so concurrent users must coordinate among themselves.
                return _tempFileUploadUriPairs;
            }
        }

        // event handling state
        private bool _UPOSEventHandlingOnGoing;
        public bool UPOSEventHandlingOnGoing
        {
            get { return _UPOSEventHandlingOnGoing ; }
            set { _UPOSEventHandlingOnGoing = value; }
        }

        protected ILog  _log;
        // Indicates if close device requires clearing input properties,
        // in case the current device is a scanner.
        private bool _callClearInputProperties;
        public bool CallClearInputProperties
        {
            get { return _callClearInputProperties; }
            set { _callClearInputProperties = value; }
        }
        /// <summary>
        /// Both temp-file collections are created here and never replaced, so their getters never
        /// return null.
        /// </summary>
        protected IList<string> _tempFileNamesForDeleteWhenCloseDevice = new SynchronizedCollection<string>();
        protected Queue<TempFileUploadUriPair> _tempFileUploadUriPairs = new Queue<TempFileUploadUriPair>();
        bool _setDataEventEnabled;

        public bool SetDataEventEnabled
        {
            get { return _setDataEventEnabled; }
            set { _setDataEventEnabled = value; }
        }

        public IList<string> EventRequestProperties
        {
            get { return _eventRequestProperties; }
            // Unlike the temp-file collections, this list is not initialised here and stays null
            // until a caller sets it.
            set { _eventRequestProperties = value; }
        }
 
        private PosDevice _device;
        private string _deviceName;
        private string _consumerID;
        private object _consumerEventPort;
        private DateTime _lastAccessDateTime;
        private IEventWait _deviceEventHappened;
        private IEventWait _setEventResponseCalled;
        private IEventWait _otherPollForUPOSEventCalled;
        private IEventWait _previousPollForUPOSEventEnded;
        private object _deviceEventArgs;
        private object _deviceEventResponse;
        private bool _isPollingNow;
        private bool _isClosed;
        private WorkerThreadHolder _deviceThread;
        private int _providerSessionTimeout;
        private int _eventPollingTimeout;
        private int _eventResponseTimeout;
        private bool isLegacySO;

        public bool IsLegacySO
        {
            get { return isLegacySO; }
            set { isLegacySO = value; }
        }
        private IList<string> _eventRequestProperties;
        private bool isCodepageConversion;

        public bool CodePageConversion
        {
            get { return isCodepageConversion; }
            set { isCodepageConversion = value; }
        }
    }
}
