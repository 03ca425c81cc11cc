// Stand-in for Microsoft POS for .NET (Microsoft.PointOfService): the simulated device that every
// device class of this assembly derives from. It is not hardware and not the real library: it
// keeps its state in memory and follows the UnifiedPOS rules the providers rely on (Open, Claim,
// DeviceEnabled order; Closed, NotClaimed, Disabled errors; events queued and delivered on an
// event thread, held while FreezeEvents is set, data events only while DataEventEnabled).
// Output goes to simulator/<Device>.out and input comes from lines written to
// simulator/<Device>.in while the device is enabled, both under the current directory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Microsoft.PointOfService
{
    public abstract class PosDevice
    {
    }

    public abstract class PosCommon : PosDevice
    {
        private static readonly Dictionary<string, PosCommon> ClaimOwners = new Dictionary<string, PosCommon>();
        private static readonly Dictionary<string, Dictionary<string, string>> Statistics = new Dictionary<string, Dictionary<string, string>>();
        private static readonly Dictionary<string, Version> Firmware = new Dictionary<string, Version>();
        private static readonly string[] UposStatistics = { "HoursPoweredCount", "CommunicationErrorCount" };
        private static readonly object FileLock = new object();

        private readonly object sync = new object();
        private readonly List<QueuedEvent> events = new List<QueuedEvent>();
        private readonly Queue<OutputJob> outputs = new Queue<OutputJob>();
        private bool open, enabled, freezeEvents, dataEventEnabled, outputRunning;
        private int generation, inputToken, nextEventId, nextOutputId;
        private long inputOffset;
        private PowerNotification powerNotify = PowerNotification.Disabled;
        private string checkHealthText = "";

        protected PosCommon(string deviceName)
        {
            DeviceName = deviceName;
            lock (Statistics)
            {
                if (!Statistics.ContainsKey(deviceName))
                {
                    Statistics[deviceName] = new Dictionary<string, string>
                    {
                        { "HoursPoweredCount", "0" }, { "CommunicationErrorCount", "0" },
                        { "ManufacturerName", "WS-POS Simulator" }, { "ModelName", deviceName },
                        { "SerialNumber", "SIM-" + Kind }, { "InterfaceType", "Simulated" },
                    };
                    Firmware[deviceName] = new Version(1, 0, 0);
                }
            }
        }

        public event DataEventHandler DataEvent;
        public event DirectIOEventHandler DirectIOEvent;
        public event DeviceErrorEventHandler ErrorEvent;
        public event OutputCompleteEventHandler OutputCompleteEvent;
        public event StatusUpdateEventHandler StatusUpdateEvent;
        public event TransitionEventHandler TransitionEvent;

        /// <summary>The WS-POS device name the simulator stands for, as in the file names.</summary>
        protected string Kind
        {
            get { return DeviceName.EndsWith("Simulator") ? DeviceName.Substring(0, DeviceName.Length - 9) : DeviceName; }
        }

        /// <summary>A sharable device may be enabled without a claim.</summary>
        protected virtual bool Sharable { get { return false; } }

        /// <summary>True for input devices: lines of simulator/&lt;Device&gt;.in go to OnInput.</summary>
        protected virtual bool ReadsInput { get { return false; } }

        public string DeviceName { get; private set; }

        /// <summary>
        /// Descriptions and the service object version are fixed strings, not values read from an
        /// installed service object.
        /// </summary>
        public string DeviceDescription { get { VerifyOpen(); return "Simulated " + Kind + " (WS-POS simulator)"; } }

        public string ServiceObjectDescription { get { VerifyOpen(); return "WS-POS simulated " + Kind + " service object"; } }

        public Version ServiceObjectVersion { get { VerifyOpen(); return new Version(1, 14, 0); } }

        public ControlState State { get; private set; } = ControlState.Closed;

        public bool Claimed
        {
            get { VerifyOpen(); lock (ClaimOwners) { return IsClaimedHere(); } }
        }

        public bool DeviceEnabled
        {
            get { VerifyOpen(); return enabled; }
            set
            {
                if (Sharable) VerifyOpen(); else VerifyClaimed();
                lock (sync)
                {
                    if (value == enabled) return;
                    enabled = value;
                    if (value)
                    {
                        inputOffset = InputFile.Exists ? InputFile.Length : 0;
                        if (ReadsInput) { Directory.CreateDirectory("simulator"); StartThread(InputLoop, ++inputToken); }
                        if (powerNotify == PowerNotification.Enabled) QueueEvent(new StatusUpdateEventArgs((int)PowerState.Online));
                    }
                    Monitor.PulseAll(sync);
                }
            }
        }

        public bool FreezeEvents
        {
            get { VerifyOpen(); return freezeEvents; }
            set { VerifyOpen(); lock (sync) { freezeEvents = value; Monitor.PulseAll(sync); } }
        }

        public bool DataEventEnabled
        {
            get { VerifyOpen(); return dataEventEnabled; }
            set { VerifyOpen(); lock (sync) { dataEventEnabled = value; Monitor.PulseAll(sync); } }
        }

        public bool AutoDisable { get; set; }

        public int DataCount
        {
            get { VerifyOpen(); lock (sync) { return events.Count(q => q.Args is DataEventArgs); } }
        }

        public bool AsyncMode { get; set; }

        public int OutputId { get; private set; }

        public PowerNotification PowerNotify
        {
            get { VerifyOpen(); return powerNotify; }
            set
            {
                VerifyOpen();
                if (enabled) throw new PosControlException("PowerNotify is set only while the device is disabled.", ErrorCode.Illegal);
                powerNotify = value;
            }
        }

        public PowerState PowerState
        {
            // Only Online or Unknown is ever reported. The simulated device never reports Off,
            // Offline or OffOffline, and power StatusUpdateEvents are queued only on enabling.
            get { VerifyOpen(); return powerNotify == PowerNotification.Enabled && enabled ? PowerState.Online : PowerState.Unknown; }
        }

        public PowerReporting CapPowerReporting { get { VerifyOpen(); return PowerReporting.Standard; } }

        public bool CapStatisticsReporting { get { VerifyOpen(); return true; } }

        public bool CapUpdateStatistics { get { VerifyOpen(); return true; } }

        public bool CapCompareFirmwareVersion { get { VerifyOpen(); return true; } }

        public bool CapUpdateFirmware { get { VerifyOpen(); return true; } }

        public string CheckHealthText { get { VerifyOpen(); return checkHealthText; } }

        public virtual void Open()
        {
            lock (sync)
            {
                if (open) throw new PosControlException("The device is already open.", ErrorCode.Illegal);
                open = true;
                State = ControlState.Idle;
                generation++;
                StartThread(EventLoop, generation);
                StartThread(OutputLoop, generation);
            }
        }

        public virtual void Close()
        {
            VerifyOpen();
            lock (ClaimOwners)
            {
                if (IsClaimedHere()) Release();
            }
            lock (sync)
            {
                open = false;
                enabled = false;
                State = ControlState.Closed;
                generation++;
                events.Clear();
                outputs.Clear();
                Monitor.PulseAll(sync);
            }
        }

        public virtual void Claim(int timeout)
        {
            VerifyOpen();
            DateTime end = timeout < 0 ? DateTime.MaxValue : DateTime.Now.AddMilliseconds(timeout);
            lock (ClaimOwners)
            {
                PosCommon owner;
                while (ClaimOwners.TryGetValue(DeviceName, out owner) && owner != this)
                {
                    double left = (end - DateTime.Now).TotalMilliseconds;
                    if (left <= 0) throw new PosControlException("The device is claimed by another instance.", ErrorCode.Timeout);
                    Monitor.Wait(ClaimOwners, timeout < 0 ? Timeout.Infinite : (int)Math.Min(left + 1, int.MaxValue));
                }
                ClaimOwners[DeviceName] = this;
            }
        }

        public virtual void Release()
        {
            VerifyOpen();
            lock (ClaimOwners)
            {
                if (!IsClaimedHere()) throw new PosControlException("The device is not claimed.", ErrorCode.NotClaimed);
                lock (sync) { enabled = false; Monitor.PulseAll(sync); }
                ClaimOwners.Remove(DeviceName);
                Monitor.PulseAll(ClaimOwners);
            }
        }

        /// <summary>
        /// Every level reports success without testing anything. UnifiedPOS runs the internal,
        /// external or interactive test the level names.
        /// </summary>
        public string CheckHealth(HealthCheckLevel level)
        {
            VerifyEnabled();
            checkHealthText = level + " HCheck: Successful";
            return checkHealthText;
        }

        /// <summary>Echoes the data back and reports it as a DirectIOEvent with the command as its number.</summary>
        public DirectIOData DirectIO(int command, int data, object obj)
        {
            VerifyClaimed();
            QueueEvent(new DirectIOEventArgs(command, data, obj));
            return new DirectIOData(data, obj);
        }

        public virtual void ClearInput()
        {
            VerifyClaimed();
            lock (sync) { events.RemoveAll(q => q.IsInput); }
        }

        public virtual void ClearInputProperties()
        {
            VerifyClaimed();
        }

        public virtual void ClearOutput()
        {
            VerifyClaimed();
            lock (sync)
            {
                outputs.Clear();
                events.RemoveAll(q => q.Retry != null);
                if (!outputRunning) State = ControlState.Idle;
            }
        }

        #region Statistics and firmware

        public void ResetStatistics() { UpdateStatistics(StatisticCategories.All, "0"); }

        public void ResetStatistics(StatisticCategories category) { UpdateStatistics(category, "0"); }

        public void ResetStatistics(string[] names) { foreach (string name in names) ResetStatistic(name); }

        public void ResetStatistic(string name) { UpdateStatistic(name, "0"); }

        public string RetrieveStatistics() { return RetrieveStatistics(StatisticCategories.All); }

        public string RetrieveStatistics(StatisticCategories category)
        {
            VerifyEnabled();
            return StatisticsXml(StatisticNames(category));
        }

        public string RetrieveStatistics(string[] names)
        {
            VerifyEnabled();
            foreach (string name in names) CheckStatisticName(name);
            return StatisticsXml(names);
        }

        public string RetrieveStatistic(string name) { return RetrieveStatistics(new[] { name }); }

        public void UpdateStatistics(Statistic[] statistics)
        {
            foreach (Statistic statistic in statistics) UpdateStatistic(statistic.Name, statistic.Value);
        }

        public void UpdateStatistics(StatisticCategories category, object value)
        {
            VerifyEnabled();
            foreach (string name in StatisticNames(category)) UpdateStatistic(name, value);
        }

        public void UpdateStatistic(string name, object value)
        {
            VerifyEnabled();
            CheckStatisticName(name);
            lock (Statistics) { Statistics[DeviceName][name] = Convert.ToString(value); }
        }

        /// <summary>
        /// A file whose trimmed text is not a version string gives Unknown instead of an error. The
        /// version is compared with the one kept in memory for this device name, not with device
        /// firmware.
        /// </summary>
        public CompareFirmwareResult CompareFirmwareVersion(string firmwareFileName)
        {
            VerifyEnabled();
            Version version = ReadFirmwareVersion(firmwareFileName);
            if (version == null) return CompareFirmwareResult.Unknown;
            lock (Statistics)
            {
                int order = version.CompareTo(Firmware[DeviceName]);
                return order < 0 ? CompareFirmwareResult.Older : order == 0 ? CompareFirmwareResult.Same : CompareFirmwareResult.Newer;
            }
        }

        /// <summary>Takes the version written in the file; reports UF_COMPLETE (2200) or UF_FAILED_DEV_OK (2201).</summary>
        public void UpdateFirmware(string firmwareFileName)
        {
            VerifyEnabled();
            Version version = ReadFirmwareVersion(firmwareFileName);
            if (version != null)
            {
                lock (Statistics) { Firmware[DeviceName] = version; }
            }
            // Only the final result is queued, with no UF_PROGRESS StatusUpdateEvents before it,
            // whereas UnifiedPOS reports progress while the device loads the firmware.
            QueueEvent(new StatusUpdateEventArgs(version != null ? 2200 : 2201));
        }

        private static Version ReadFirmwareVersion(string fileName)
        {
            Version version;
            if (!File.Exists(fileName)) throw new PosControlException("No firmware file: " + fileName, ErrorCode.NoExist);
            return Version.TryParse(File.ReadAllText(fileName).Trim(), out version) ? version : null;
        }

        private IEnumerable<string> StatisticNames(StatisticCategories category)
        {
            lock (Statistics)
            {
                return Statistics[DeviceName].Keys.Where(n => category == StatisticCategories.All ||
                    UposStatistics.Contains(n) == (category == StatisticCategories.Upos)).ToList();
            }
        }

        private void CheckStatisticName(string name)
        {
            lock (Statistics)
            {
                if (!Statistics[DeviceName].ContainsKey(name)) throw new PosControlException("Unknown statistic: " + name, ErrorCode.Illegal);
            }
        }

        /// <summary>
        /// A reduced form of the UnifiedPOS statistics XML. Equipment holds only the device
        /// category, and fields such as the UnifiedPOS version, manufacturer, model and serial
        /// number are not given there.
        /// </summary>
        private string StatisticsXml(IEnumerable<string> names)
        {
            StringBuilder xml = new StringBuilder("<UPOSStat><Equipment><DeviceCategory>" + Kind + "</DeviceCategory></Equipment>");
            lock (Statistics)
            {
                // Counts change only through the Update and Reset calls. Nothing here counts
                // powered hours or communication errors.
                foreach (string name in names)
                {
                    xml.AppendFormat("<Statistic><Name>{0}</Name><Value>{1}</Value></Statistic>", name, Statistics[DeviceName][name]);
                }
            }
            return xml.Append("</UPOSStat>").ToString();
        }

        #endregion

        #region Helpers for the device classes

        protected void VerifyOpen()
        {
            if (!open) throw new PosControlException("The device is closed.", ErrorCode.Closed);
        }

        protected void VerifyClaimed()
        {
            VerifyOpen();
            lock (ClaimOwners)
            {
                if (!IsClaimedHere()) throw new PosControlException("The device is not claimed.", ErrorCode.NotClaimed);
            }
        }

        protected void VerifyEnabled()
        {
            if (Sharable) VerifyOpen(); else VerifyClaimed();
            if (!enabled) throw new PosControlException("The device is disabled.", ErrorCode.Disabled);
        }

        /// <summary>Appends one line to simulator/&lt;Device&gt;.out under the current directory.</summary>
        protected void WriteOutput(string line)
        {
            lock (FileLock)
            {
                Directory.CreateDirectory("simulator");
                File.AppendAllText(Path.Combine("simulator", Kind + ".out"), line + "\n");
            }
        }

        /// <summary>Called on the input thread for each line written to the input file while enabled.</summary>
        protected virtual void OnInput(string line)
        {
        }

        /// <summary>Queues a DataEvent; apply sets the data properties just before it is delivered.</summary>
        protected void QueueData(int status, Action apply)
        {
            lock (sync)
            {
                events.Add(new QueuedEvent { Args = new DataEventArgs(status), Apply = apply, IsInput = true });
                if (AutoDisable) enabled = false;
                Monitor.PulseAll(sync);
            }
        }

        /// <summary>Queues an input ErrorEvent, delivered like data while DataEventEnabled.</summary>
        protected void QueueInputError(ErrorCode code, int extended, ErrorLocus locus)
        {
            lock (sync)
            {
                events.Add(new QueuedEvent { Args = new DeviceErrorEventArgs(code, extended, locus, ErrorResponse.Clear), IsInput = true });
                Monitor.PulseAll(sync);
            }
        }

        protected void QueueEvent(PosEventArgs args)
        {
            lock (sync)
            {
                events.Add(new QueuedEvent { Args = args });
                Monitor.PulseAll(sync);
            }
        }

        /// <summary>Runs an output now, or in AsyncMode queues it, sets OutputId and reports OutputCompleteEvent
        /// (or an output ErrorEvent whose Retry response runs it again).</summary>
        protected void RunOutput(Action work)
        {
            if (!AsyncMode)
            {
                work();
                return;
            }
            lock (sync)
            {
                OutputId = ++nextOutputId;
                outputs.Enqueue(new OutputJob { Id = OutputId, Work = work });
                State = ControlState.Busy;
                Monitor.PulseAll(sync);
            }
        }

        #endregion

        #region Threads

        private FileInfo InputFile
        {
            get { return new FileInfo(Path.Combine("simulator", Kind + ".in")); }
        }

        private bool IsClaimedHere()
        {
            PosCommon owner;
            return ClaimOwners.TryGetValue(DeviceName, out owner) && owner == this;
        }

        private void StartThread(Action<int> loop, int gen)
        {
            new Thread(() => loop(gen)) { IsBackground = true, Name = Kind + " simulator" }.Start();
        }

        private void EventLoop(int gen)
        {
            while (true)
            {
                QueuedEvent next;
                lock (sync)
                {
                    while (true)
                    {
                        if (gen != generation) return;
                        next = freezeEvents ? null : events.FirstOrDefault(q => !q.IsInput || dataEventEnabled);
                        if (next != null) break;
                        Monitor.Wait(sync);
                    }
                    events.Remove(next);
                    next.Args.EventId = ++nextEventId;
                    if (next.Args is DataEventArgs) dataEventEnabled = false;
                    if (next.Apply != null) next.Apply();
                }
                try
                {
                    Raise(next.Args);
                }
                catch (Exception)
                {
                    // A failing handler must not stop the delivery of later events.
                }
                DeviceErrorEventArgs error = next.Args as DeviceErrorEventArgs;
                if (error == null) continue;
                lock (sync)
                {
                    if (next.IsInput && error.ErrorResponse == ErrorResponse.Clear) events.RemoveAll(q => q.IsInput);
                    if (next.Retry == null) continue;
                    if (error.ErrorResponse == ErrorResponse.Retry) outputs.Enqueue(next.Retry);
                    else outputs.Clear();
                    State = outputs.Count > 0 ? ControlState.Busy : ControlState.Idle;
                    Monitor.PulseAll(sync);
                }
            }
        }

        private void Raise(PosEventArgs args)
        {
            if (args is DataEventArgs) DataEvent?.Invoke(this, (DataEventArgs)args);
            else if (args is DirectIOEventArgs) DirectIOEvent?.Invoke(this, (DirectIOEventArgs)args);
            else if (args is DeviceErrorEventArgs) ErrorEvent?.Invoke(this, (DeviceErrorEventArgs)args);
            else if (args is OutputCompleteEventArgs) OutputCompleteEvent?.Invoke(this, (OutputCompleteEventArgs)args);
            else if (args is StatusUpdateEventArgs) StatusUpdateEvent?.Invoke(this, (StatusUpdateEventArgs)args);
            else if (args is TransitionEventArgs) TransitionEvent?.Invoke(this, (TransitionEventArgs)args);
        }

        private void OutputLoop(int gen)
        {
            while (true)
            {
                OutputJob job;
                lock (sync)
                {
                    while (outputs.Count == 0 || State == ControlState.Error)
                    {
                        if (gen != generation) return;
                        Monitor.Wait(sync);
                    }
                    if (gen != generation) return;
                    job = outputs.Dequeue();
                    outputRunning = true;
                }
                PosEventArgs result;
                try
                {
                    job.Work();
                    result = new OutputCompleteEventArgs(job.Id);
                }
                catch (PosControlException ex)
                {
                    result = new DeviceErrorEventArgs(ex.ErrorCode, ex.ErrorCodeExtended, ErrorLocus.Output, ErrorResponse.Retry);
                }
                lock (sync)
                {
                    outputRunning = false;
                    if (gen != generation) return;
                    events.Add(new QueuedEvent { Args = result, Retry = result is DeviceErrorEventArgs ? job : null });
                    State = result is DeviceErrorEventArgs ? ControlState.Error : outputs.Count > 0 ? ControlState.Busy : ControlState.Idle;
                    Monitor.PulseAll(sync);
                }
            }
        }

        private void InputLoop(int token)
        {
            while (true)
            {
                List<string> lines = new List<string>();
                lock (sync)
                {
                    if (token != inputToken || !enabled || !open) return;
                    FileInfo file = InputFile;
                    if (file.Exists && file.Length > inputOffset)
                    {
                        using (FileStream stream = new FileStream(file.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        {
                            stream.Seek(inputOffset, SeekOrigin.Begin);
                            byte[] bytes = new byte[stream.Length - inputOffset];
                            int count = stream.Read(bytes, 0, bytes.Length);
                            int end = Array.LastIndexOf(bytes, (byte)'\n', count - 1);
                            if (end >= 0)
                            {
                                inputOffset += end + 1;
                                lines.AddRange(Encoding.UTF8.GetString(bytes, 0, end).Split('\n').Select(l => l.TrimEnd('\r')));
                            }
                        }
                    }
                }
                foreach (string line in lines)
                {
                    OnInput(line);
                }
                Thread.Sleep(50);
            }
        }

        private class QueuedEvent
        {
            public PosEventArgs Args;
            public Action Apply;
            public bool IsInput;
            public OutputJob Retry;
        }

        private class OutputJob
        {
            public int Id;
            public Action Work;
        }

        #endregion
    }
}
