/*
 * Carries out CAT service operations for remote consumers and relays device events back to them.
 * Each operation finds the caller's session by ConsumerID, runs one device call on that session's
 * worker thread, and turns a PosControlException into a typed UposException fault, rethrowing
 * anything else. Statistics, DirectIO and firmware calls first translate their arguments into the
 * forms the device takes. Each event handler flags the session busy, then either pushes the event
 * to the consumer's callback port on its own thread, retrying on timeouts, or publishes it in
 * DeviceEventArgs, signals DeviceEventHappened and waits a bounded time for
 * SetEventResponseCalled.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Runtime.ExceptionServices;

using Microsoft.PointOfService;

using UnifiedPOS.CAT.V1_3;
using TorteRo.Common;

using CompareFirmwareResult = UnifiedPOS.CAT.V1_3.CompareFirmwareResult;
using DirectIOData = UnifiedPOS.CAT.V1_3.DirectIOData;
using ErrorCode = UnifiedPOS.CAT.V1_3.ErrorCode;
using HealthCheckLevel = UnifiedPOS.CAT.V1_3.HealthCheckLevel;

namespace TorteRo.CAT
{
    public partial class CATServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.CAT.V1_3.CAT, IDisposable
    {
        /// <summary>
        /// Every service operation follows this pattern. The session for the consumer is looked up
        /// first. The device call then runs on that session's worker thread, so all device access
        /// for a consumer goes through one thread.
        /// </summary>
        public virtual void AuthorizeVoid(string ConsumerID, int SequenceNumber, decimal Amount, decimal TaxOthers, int Timeout)
        {
            try
            {
                // The session lookup sits inside the try, so whatever GetSessionContext throws for
                // an unknown or unusable ConsumerID goes through the same two catch blocks as a
                // device failure.
                var sessionContext = this.GetSessionContext(ConsumerID);
                // The device call is wrapped in a lambda that captures SequenceNumber, Amount,
                // TaxOthers and Timeout. An exception from it reaches the catch blocks here only
                // in the form ExecuteOnWorkerThread hands it back, so the typed-fault mapping
                // applies only when a PosControlException arrives unwrapped.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // ConcretizationDevice turns the session's stored Device into an object the
                    // CAT calls can be made on. The arguments go to the device exactly as
                    // received, with no range or sign checks at this layer.
                    ConcretizationDevice(sessionContext.Device).AuthorizeVoid(SequenceNumber, Amount, TaxOthers, Timeout);
                });
            }
            catch (PosControlException pce)
            {
                // GetCurrentMethod is evaluated in this catch block, not inside the worker-thread
                // lambda, so the log entry names AuthorizeVoid itself.
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // A PosControlException reaches the client as a typed fault. Its error code is
                // mapped through the Convert table, and the extended code and message are carried
                // over unchanged.
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                // Any other exception is only logged, then rethrown with its original type and
                // stack, so it does not become a typed UPOS fault.
                throw;
            }
        }

        /// <summary>
        /// This has the same shape as AuthorizeVoid: the session lookup, one device call on the
        /// worker thread, and the same two-level error mapping. Only the device method differs, so
        /// a change to the error handling has to be repeated in every operation of this file.
        /// </summary>
        public virtual void AuthorizeVoidPreSales(string ConsumerID, int SequenceNumber, decimal Amount, decimal TaxOthers, int Timeout)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).AuthorizeVoidPreSales(SequenceNumber, Amount, TaxOthers, Timeout);
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                // The fault's reason text is the device exception's Message. The mapped error code
                // and the untouched ErrorCodeExtended travel in the UposException detail, so a
                // client can read both without parsing text.
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// There is no amount here. Only SequenceNumber and Timeout are forwarded to the device's
        /// CheckCard.
        /// </summary>
        public virtual void CheckCard(string ConsumerID, int SequenceNumber, int Timeout)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).CheckCard(SequenceNumber, Timeout);
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// This works like AuthorizeVoid without TaxOthers. Amount is forwarded as the same decimal
        /// the client sent.
        /// </summary>
        public virtual void CashDeposit(string ConsumerID, int SequenceNumber, decimal Amount, int Timeout)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).CashDeposit(SequenceNumber, Amount, Timeout);
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// The device call takes no arguments, so the session lookup and the worker-thread hop are
        /// the whole operation. UnlockTerminal below is its counterpart and has the same shape.
        /// </summary>
        public virtual void LockTerminal(string ConsumerID)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).LockTerminal();
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void UnlockTerminal(string ConsumerID)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    ConcretizationDevice(sessionContext.Device).UnlockTerminal();
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Level arrives as the UnifiedPOS HealthCheckLevel; the alias at the top of the file makes
        /// the bare name mean that type, not the POS for .NET enum with the same name.
        /// </summary>
        public virtual void CheckHealth(string ConsumerID, HealthCheckLevel Level)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // The wire level is looked up in the Convert table and the result is cast to
                    // the POS for .NET enum before it reaches the device. For that reason a level
                    // missing from the table fails here, before the device is called.
                    ConcretizationDevice(sessionContext.Device).CheckHealth((Microsoft.PointOfService.HealthCheckLevel)Convert[Level]);
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Timeout goes straight to the device's Claim. The service request stays open until the
        /// worker call returns, so a long claim timeout holds this request for as long.
        /// </summary>
        public virtual void Claim(string ConsumerID, int Timeout)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // The claim is made on the session's worker thread, the same thread that later
                    // serves Release and every other call for this consumer.
                    ConcretizationDevice(sessionContext.Device).Claim(Timeout);
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Obj is cast to string before conversion, so the client has to send a string or null. A
        /// different type throws an InvalidCastException on the worker thread, and that exception
        /// is rethrown as it is, not as a UPOS fault.
        /// </summary>
        public virtual DirectIOData DirectIO(string ConsumerID, int Command, int Data, object Obj)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                // The result is written inside the worker-thread delegate and read after
                // ExecuteOnWorkerThread returns, so that call has to finish the delegate before it
                // returns.
                Microsoft.PointOfService.DirectIOData value = default(Microsoft.PointOfService.DirectIOData);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // The client's wire-form object is turned into the string the device expects,
                    // using the session's IsLegacySO and CodePageConversion. The same pair of
                    // settings is used on the way back below, so both directions stay matched for
                    // one session.
                    value = ConcretizationDevice(sessionContext.Device).DirectIO(Command, Data, ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)Obj));
                });
                // The device returns the DirectIO object as a string. It is re-encoded for the
                // wire using the session's legacy flag and code-page setting, the reverse of the
                // conversion applied to DirectIO event responses.
                return new DirectIOData { Data = value.Data, Obj = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)value.Object) };
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void Release(string ConsumerID)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    // The current FreezeEvents value is saved so that it can be restored
                    // afterwards; the client's own setting survives the release, also when
                    // Release throws.
                    bool freezeEvents = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                    // FreezeEvents is forced to true so that the device holds its events while it
                    // is released, and the handlers below are not entered in the middle of
                    // Release.
                    ConcretizationDevice(sessionContext.Device).FreezeEvents = true;
                    try
                    {
                        // If Release throws, the finally block still restores FreezeEvents, and
                        // the exception then travels out of the worker call to the catch blocks of
                        // this method.
                        ConcretizationDevice(sessionContext.Device).Release();
                    }
                    finally
                    {
                        ConcretizationDevice(sessionContext.Device).FreezeEvents = freezeEvents;
                    }
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// The StatisticList is reduced to its names only; any Value in the entries is ignored for
        /// a reset. The number of names then decides which device overload is called.
        /// </summary>
        public virtual void ResetStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    var device = ConcretizationDevice(sessionContext.Device);
                    var nameList = new System.Collections.Generic.List<string>();
                    // A null StatisticsBuffer makes this loop throw on the device thread.
                    foreach (var item in StatisticsBuffer)
                    {
                        nameList.Add(item.Name);
                    }
                    // Worked cases: an empty buffer calls the parameterless reset; a buffer with
                    // just "M_" resets the manufacturer category; a buffer with just "X" resets
                    // that one statistic; a buffer with "A" and "B" resets both in one array call.
                    switch (nameList.Count)
                    {
                        case 0:
                            // With no names, the parameterless ResetStatistics overload is used
                            // rather than a category overload.
                            device.ResetStatistics();
                            break;
                        case 1:
                            var statisticName = nameList[0];
                            switch (statisticName)
                            {
                                // Single-name keys: an empty name means all categories, "M_" means
                                // manufacturer statistics, "U_" means UPOS statistics, and any other
                                // string is reset as one statistic.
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
                                    device.ResetStatistic(statisticName);
                                    break;
                            }
                            break;
                        default:
                            // With two or more names, all of them go to the device in one call, in
                            // buffer order. Category keys such as "M_" or "" get no special
                            // meaning in this case and reach the device as ordinary names.
                            device.ResetStatistics(nameList.ToArray());
                            break;
                    }
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// This mirrors ResetStatistics branch for branch: names are collected, their count picks
        /// the overload, and each branch stores the device's string result in res.
        /// </summary>
        public virtual string RetrieveStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
            // Stays null unless the delegate ran and assigned it before the worker call returned.
            string res = null;
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    var device = ConcretizationDevice(sessionContext.Device);
                    var nameList = new System.Collections.Generic.List<string>();
                    // As in reset, a null StatisticsBuffer makes this loop throw on the worker
                    // thread. The exception then reaches the catch blocks below, and no result is
                    // returned.
                    foreach (var item in StatisticsBuffer)
                    {
                        nameList.Add(item.Name);
                    }
                    switch (nameList.Count)
                    {
                        case 0:
                            res = device.RetrieveStatistics();
                            break;
                        case 1:
                            var statisticName = nameList[0];
                            switch (statisticName)
                            {
                                // An empty name returns all categories. For example, a buffer
                                // holding only "U_" returns just the UPOS category.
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
                                    // A single name that is not a category key is retrieved
                                    // through the singular RetrieveStatistic, so the client gets
                                    // only that one statistic.
                                    res = device.RetrieveStatistic(statisticName);
                                    break;
                            }
                            break;
                        default:
                            // Several names are retrieved together. As in reset, "", "M_" and "U_"
                            // in a list of two or more names are passed to the device as ordinary
                            // names.
                            res = device.RetrieveStatistics(nameList.ToArray());
                            break;
                    }
                });
            // If the device throws, control jumps past this return to the catch blocks, so a
            // client never gets a partial string.
            return res;
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike reset and retrieve, each entry keeps its Value, because an update needs both the
        /// name and the new value.
        /// </summary>
        public virtual void UpdateStatistics(string ConsumerID, StatisticList StatisticsBuffer)
        {
            try
            {
                var sessionContext = this.GetSessionContext(ConsumerID);
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    var device = ConcretizationDevice(sessionContext.Device);
                    var nameList = new System.Collections.Generic.List<Microsoft.PointOfService.Statistic>();
                    foreach (var item in StatisticsBuffer)
                    {
                        // Each entry becomes a POS for .NET Statistic built from its Name and
                        // Value, and the list keeps the buffer's order for the array call below.
                        nameList.Add(new Microsoft.PointOfService.Statistic(item.Name, item.Value));
                    }
                    switch (nameList.Count)
                    {
                        case 0:
                            // With no entries, an empty array is passed; unlike reset and
                            // retrieve, no no-argument overload is used here.
                            device.UpdateStatistics(nameList.ToArray());
                            break;
                        case 1:
                            // With one entry, its name picks the target just as in reset, and its
                            // Value is applied. For example, an entry with Name "M_" and value v
                            // updates the manufacturer category with v, and an entry with Name "X"
                            // updates only statistic X.
                            var statistic = nameList[0];
                            switch (statistic.Name)
                            {
                                case "":
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.All, statistic.Value);
                                    break;
                                case "M_":
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Manufacturer, statistic.Value);
                                    break;
                                case "U_":
                                    device.UpdateStatistics(Microsoft.PointOfService.StatisticCategories.Upos, statistic.Value);
                                    break;
                                default:
                                    device.UpdateStatistic(statistic.Name, statistic.Value);
                                    break;
                            }
                            break;
                        default:
                            // Two or more entries are sent as one array of name and value pairs.
                            // Category keys get no special meaning in this case.
                            device.UpdateStatistics(nameList.ToArray());
                            break;
                    }
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// FirmwareFileName is not handed to the device directly. The helper resolves it, and the
        /// device sees only the local file name the helper passes to the callback.
        /// </summary>
        public virtual CompareFirmwareResult CompareFirmwareVersion(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // Unknown is what the client gets if the temp-file callback never assigns a
                // result.
                CompareFirmwareResult res = CompareFirmwareResult.Unknown;
                // The firmware location is resolved to a local file first. Only the resolved local
                // name is handed to the device.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, true, (firmwareFileName) =>
                {
                    // The session lookup runs inside the helper's callback, so an unknown
                    // ConsumerID is detected only after the firmware location has been resolved.
                    var sessionContext = this.GetSessionContext(ConsumerID);
                    // Only the resolved local file name is passed to the device for this one call.
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        // The device's result is cast to the wire enum by its numeric value,
                        // without a Convert table lookup, unlike error codes and health levels in
                        // this file.
                        res = (CompareFirmwareResult)ConcretizationDevice(sessionContext.Device).CompareFirmwareVersion(firmwareFileName);
                    });
                });
                return res;
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        public virtual void UpdateFirmware(string ConsumerID, string FirmwareFileName)
        {
            try
            {
                // This matches CompareFirmwareVersion, except for the helper flag, and it returns
                // no result.
                UriToTempFileHelper.UriToTempFileExecuteTargetMethod(FirmwareFileName, false, (firmwareFileName) =>
                {
                    // As in CompareFirmwareVersion, the session is looked up only once the
                    // firmware file has a local name. A failure here goes out through the helper
                    // call to the catch blocks below.
                    var sessionContext = this.GetSessionContext(ConsumerID);
                    sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                    {
                        // The update runs on the consumer's worker thread, so no other call from
                        // this consumer reaches the device while it runs, and the service request
                        // returns only after this worker call has returned.
                        ConcretizationDevice(sessionContext.Device).UpdateFirmware(firmwareFileName);
                    });
                });
            }
            catch (PosControlException pce)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), pce);
                throw new FaultException<UposException>(new UposException { ErrorCode = (ErrorCode)Convert[pce.ErrorCode], ErrorCodeExtended = pce.ErrorCodeExtended }, pce.Message);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
                throw;
            }
        }

        /// <summary>
        /// This returns the stored _wsposVersion with no ConsumerID, session lookup or
        /// worker-thread hop, so it answers without any device session.
        /// </summary>
        public virtual UposVersion GetWSPOSVersion()
        {
            return _wsposVersion;
        }
        /// <summary>
        /// Device event handlers never let an exception escape to the device layer. Every exception
        /// is logged and swallowed, and the busy flag is cleared in finally.
        /// </summary>
        protected override void SessionContext_ServiceDataEvent(object sender, Microsoft.PointOfService.DataEventArgs e)
        {
            try
            {
                Thread thread;
                ThreadStart pushEvent = null;

                // The sender is the session context that raised the event; the callback port, the
                // consumer ID, the device and all the flags used below come from it.
                var sessionContext = sender as ISessionContext;
                // This flag stays set while the event is being delivered to the client or
                // answered, and it is reset in finally even when delivery fails.
                sessionContext.UPOSEventHandlingOnGoing = true;
                // With a consumer event port, the event is pushed to the client callback. Without
                // one, it is handed to the polling side through the session's signal and wait
                // pair.
                if (sessionContext.ConsumerEventPort != null)
                {
                    // The push is built as a ThreadStart so that it can run on a thread of its
                    // own. The lambda captures sessionContext and e, so that thread works on
                    // exactly the event args this handler received.
                    if(pushEvent == null) pushEvent = () => {
                        UnifiedPOS.CATEvents.V1_3.CATEvent port = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        // A timeout or missing endpoint is retried once a second until the session
                        // closes. Any other error drops the event.
                        bool bRetry = false;
                        // Worked case: with two timeouts and then a success while the session
                        // stays open, two retry lines are logged and about 2000 ms of sleep are
                        // added to the three call times. The device event thread waits through all
                        // of it because of the Join below.
                        do
                        {
                            bRetry = false;
                            try
                            {
                                // The client receives the consumer ID, the device's string form,
                                // the event ID, the timestamp and the data status. No reply is
                                // expected, so e is not changed.
                                port.DataEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                            }
                            catch (Exception ex)
                            {
                                // Only these two exception types lead to a retry. Any other
                                // failure, such as a fault returned by the client, ends the loop
                                // at once without a log line here, and the event is lost for this
                                // consumer.
                                if (ex is System.TimeoutException || ex is System.ServiceModel.EndpointNotFoundException)
                                {
                                    bRetry = true;
                                    // IsClosed is checked only after a failed attempt. A session
                                    // that closes while retries are going on therefore stops the
                                    // loop at the next timeout or missing endpoint.
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        // The one-second pause keeps the loop from spinning while
                                        // the client's endpoint cannot be reached.
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        while (bRetry);
                    };
                    // A new thread is created for each event. The handler itself does not make the
                    // network call; it only starts this thread and waits for it.
                    thread = new Thread(pushEvent);
                    thread.Start();
                    // Join blocks the device event thread until the client callback returns, so
                    // events are delivered one at a time and in order.
                    thread.Join();
                }
                else
                {
                    // The event args are stored before signalling, so the waiting side always sees
                    // this event's data.
                    sessionContext.DeviceEventArgs = e;
                    // Signal wakes the side that waits on DeviceEventHappened for this session,
                    // and the wait below holds the device event thread until
                    // SetEventResponseCalled is set or the timeout runs out.
                    sessionContext.DeviceEventHappened.Signal();
                    // This waits at most EventResponseTimeout for the client's response. A data
                    // event ignores the outcome, so a timeout lets delivery continue unchanged.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (System.ObjectDisposedException ex)
            {
                // An ObjectDisposedException is logged and swallowed the same way as the general
                // case below, so the device never sees an exception from this handler.
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                // The sender is cast again because the variable declared in the try block is out
                // of scope in finally.
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
        /// <summary>
        /// DirectIO events can carry data back. The client's reply, when it arrives in time, is
        /// written into the event args.
        /// </summary>
        protected override void SessionContext_ServiceDirectIOEvent(object sender, Microsoft.PointOfService.DirectIOEventArgs e)
        {
            try
            {
                Thread thread;
                    ThreadStart pushEvent = null;

                    // The same push-or-poll split as in the data event handler applies here, but
                    // both branches can change e.Data and e.Object before the handler returns.
                    var sessionContext = sender as ISessionContext;
                    sessionContext.UPOSEventHandlingOnGoing = true;
                    if (sessionContext.ConsumerEventPort != null)
                    {
                        // Unlike data events, this push waits for a reply from the client. Because
                        // of the Join below, the reply is already in e when the handler returns.
                        if (pushEvent == null) pushEvent = () =>
                            {
                                UnifiedPOS.CATEvents.V1_3.CATEvent port = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                                bool bRetry = false;
                                do
                                {
                                    bRetry = false;
                                    try
                                    {
                                        // e.Object must be a string or null, or this cast throws and the
                                        // event is dropped.
                                        string retStr = ConvertStringToARTSBinary(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)e.Object);
                                        // The client gets EventNumber, Data and the converted
                                        // object. Its DirectIOData result carries the values that
                                        // replace those in e.
                                        UnifiedPOS.CATEvents.V1_3.DirectIOData result = port.DirectIOEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.EventNumber, e.Data, retStr);
                                        e.Data = result.Data;
                                        // The client's reply goes through the reverse conversion before the
                                        // device reads it.
                                        e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)result.Obj);
                                    }
                                    catch (Exception ex)
                                    {
                                        // A retry converts e.Object again, which still holds the
                                        // device's value, because e is assigned only after a
                                        // successful call.
                                        if (ex is System.TimeoutException || ex is System.ServiceModel.EndpointNotFoundException)
                                        {
                                            bRetry = true;
                                            if (sessionContext.IsClosed)
                                            {
                                                this.LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                                break;
                                            }
                                            else
                                            {
                                                this.LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                                Thread.Sleep(1000);
                                            }
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                                while (bRetry);
                            };
                        // Join keeps the device event thread blocked until the reply has been
                        // written into e or the push has given up, so the device never reads e
                        // halfway through an update.
                        thread = new Thread(pushEvent);
                        thread.Start();
                        thread.Join();
                }
                else
                {
                    // The polling side can see this DirectIO event only through DeviceEventArgs,
                    // and its answer comes back through DeviceEventResponse once
                    // SetEventResponseCalled is set.
                    sessionContext.DeviceEventArgs = e;
                        sessionContext.DeviceEventHappened.Signal();
                        // When the wait times out, e.Data and e.Object keep the values the device
                        // supplied.
                        if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                        {
                            // DeviceEventResponse is expected to be the wire DirectIOData. The as
                            // cast gives null for any other type, the next line then throws into
                            // the general catch, and e keeps the values the device set.
                            DirectIOData _res = sessionContext.DeviceEventResponse as DirectIOData;
                            e.Data = _res.Data;
                            // The client's object arrives in wire form and is converted back to a
                            // string for the device, using the same legacy and code-page settings.
                            e.Object = ConvertARTSBinaryToString(sessionContext.IsLegacySO, sessionContext.CodePageConversion, (string)_res.Obj);
                        }
                }
            }
            catch (System.ObjectDisposedException ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
        /// <summary>
        /// An error event needs an answer. The client's choice is mapped back through EventConvert,
        /// and Retry is the fallback.
        /// </summary>
        protected override void SessionContext_ServiceErrorEvent(object sender, Microsoft.PointOfService.DeviceErrorEventArgs e)
        {
            try
            {
                Thread thread;
                    ThreadStart pushEvent = null;

                    var sessionContext = sender as ISessionContext;
                    sessionContext.UPOSEventHandlingOnGoing = true;
                    if (sessionContext.ConsumerEventPort != null)
                    {
                        // An error event is the only one here whose push changes the device's next
                        // action, because the client's answer decides between retry, clear and the
                        // other responses.
                        if (pushEvent == null) pushEvent = () =>
                            {
                                UnifiedPOS.CATEvents.V1_3.CATEvent port = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                                bool bRetry = false;
                                do
                                {
                                    bRetry = false;
                                    try
                                    {
                                        // The code, the locus and the driver's proposed response
                                        // are each translated through EventConvert into the
                                        // CATEvents enums before sending, and the client answers
                                        // with a CATEvents ErrorResponse.
                                        UnifiedPOS.CATEvents.V1_3.ErrorResponse result = port.ErrorEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp,
                                            (UnifiedPOS.CATEvents.V1_3.ErrorCode)EventConvert[e.ErrorCode], e.ErrorCodeExtended,
                                            (UnifiedPOS.CATEvents.V1_3.ErrorLocus)EventConvert[e.ErrorLocus], (UnifiedPOS.CATEvents.V1_3.ErrorResponse)EventConvert[e.ErrorResponse]);
                                        // The client's chosen ErrorResponse replaces the driver's default.
                                        e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[result];
                                    }
                                    catch (Exception ex)
                                    {
                                        if (ex is System.TimeoutException || ex is System.ServiceModel.EndpointNotFoundException)
                                        {
                                            bRetry = true;
                                            if (sessionContext.IsClosed)
                                            {
                                                this.LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                                // A closed session cannot answer, so the device is told to
                                                // clear.
                                                e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Clear;
                                                break;
                                            }
                                            else
                                            {
                                                this.LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                                Thread.Sleep(1000);
                                            }
                                        }
                                        else
                                        {
                                            // Any other failure leaves e.ErrorResponse as the
                                            // driver set it. The polling branch differs here: it
                                            // falls back to Retry when no answer arrives in time.
                                            break;
                                        }
                                    }
                                }
                                while (bRetry);
                            };
                        thread = new Thread(pushEvent);
                        thread.Start();
                        // After Join, e.ErrorResponse holds one of three values: the client's
                        // answer, Clear if the session closed during retries, or the driver's own
                        // value if the push failed in another way.
                        thread.Join();
                    }
                    else
                    {
                        // The error args are published for the polling client. Its answer has to
                        // come back through DeviceEventResponse as a UnifiedPOS ErrorResponse.
                        sessionContext.DeviceEventArgs = e;
                        sessionContext.DeviceEventHappened.Signal();
                        // The response is only read when the client called SetEventResponse within
                        // EventResponseTimeout.
                        if (sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout))
                        {
                            // The direct cast throws if the stored response has another type. The
                            // general catch then logs it, and e.ErrorResponse keeps its incoming
                            // value rather than falling back to Retry.
                            UnifiedPOS.CAT.V1_3.ErrorResponse _res = (UnifiedPOS.CAT.V1_3.ErrorResponse)sessionContext.DeviceEventResponse;
                            // The client's UnifiedPOS ErrorResponse value is translated through
                            // the EventConvert table into the POS for .NET enum.
                            e.ErrorResponse = (Microsoft.PointOfService.ErrorResponse)EventConvert[_res];
                        }
                        else
                        {
                            // If the client gives no answer before the timeout, the device is told
                            // to retry the failed operation.
                            e.ErrorResponse = Microsoft.PointOfService.ErrorResponse.Retry;
                        }
                    }
            }
            catch (System.ObjectDisposedException ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
        /// <summary>
        /// This follows the same push-or-poll flow as data events. Only the event ID, the timestamp
        /// and the OutputId are sent, and nothing in e is changed.
        /// </summary>
        protected override void SessionContext_ServiceOutputCompleteEvent(object sender, Microsoft.PointOfService.OutputCompleteEventArgs e)
        {
            try
            {
                Thread thread;
                    ThreadStart pushEvent = null;
                    var sessionContext = sender as ISessionContext;
                    sessionContext.UPOSEventHandlingOnGoing = true;
                    if (sessionContext.ConsumerEventPort != null)
                    {
                        if (pushEvent == null) pushEvent = () => {
                        UnifiedPOS.CATEvents.V1_3.CATEvent port = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                        bool bRetry = false;
                        do
                        {
                            bRetry = false;
                            try
                            {
                                // OutputId tells the client which asynchronous output has
                                // finished. There is no reply, so a retry only sends the same call
                                // again.
                                port.OutputCompleteEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.OutputId);
                            }
                            catch (Exception ex)
                            {
                                if (ex is System.TimeoutException || ex is System.ServiceModel.EndpointNotFoundException)
                                {
                                    bRetry = true;
                                    if (sessionContext.IsClosed)
                                    {
                                        this.LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                        break;
                                    }
                                    else
                                    {
                                        this.LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                        Thread.Sleep(1000);
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }
                        while (bRetry);
                    };
                    thread = new Thread(pushEvent);
                    thread.Start();
                    // Joining here keeps output-complete events in the order the device raised
                    // them, relative to the other events of this session.
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    // The polling client finds OutputId in the args published just above. No
                    // response is read back afterwards.
                    sessionContext.DeviceEventHappened.Signal();
                    // This wait only bounds how long the device event thread is held. No response
                    // data is used for output-complete events.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (System.ObjectDisposedException ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
        /// <summary>
        /// Status updates take the same path as data events. e.Status is forwarded on the push
        /// side, and on the polling side the whole args object is published. No answer from the
        /// client reaches the device.
        /// </summary>
        protected override void SessionContext_ServiceStatusUpdateEvent(object sender, Microsoft.PointOfService.StatusUpdateEventArgs e)
        {
            try
            {
                Thread thread;
                ThreadStart pushEvent = null;

                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = true;
                if (sessionContext.ConsumerEventPort != null)
                {
                        if (pushEvent == null) pushEvent = () =>
                        {
                                UnifiedPOS.CATEvents.V1_3.CATEvent port = ConcretizationConsumerEventPort(sessionContext.ConsumerEventPort);
                                bool bRetry = false;
                                do
                                {
                                    bRetry = false;
                                    try
                                    {
                                        // The status value is sent as the device reported it, with
                                        // no table conversion, unlike error codes in the error
                                        // event.
                                        port.StatusUpdateEvent(sessionContext.ConsumerID, sessionContext.Device.ToString(), e.EventId, e.TimeStamp, e.Status);
                                    }
                                    catch (Exception ex)
                                    {
                                        if (ex is System.TimeoutException || ex is System.ServiceModel.EndpointNotFoundException)
                                        {
                                            bRetry = true;
                                            if (sessionContext.IsClosed)
                                            {
                                                this.LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, and session closed.");
                                                break;
                                            }
                                            else
                                            {
                                                this.LogWriteLineMessage(System.Reflection.MethodBase.GetCurrentMethod(), "Network timeout when event notify, then retry.");
                                                Thread.Sleep(1000);
                                            }
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                                while (bRetry);
                        };
                        thread = new Thread(pushEvent);
                    thread.Start();
                    thread.Join();
                }
                else
                {
                    sessionContext.DeviceEventArgs = e;
                    // Signalling after DeviceEventArgs is set lets the polling side read this
                    // status value, not the one from an earlier event.
                    sessionContext.DeviceEventHappened.Signal();
                    // The same bounded wait applies as for data events. The client's response, if
                    // any, is not applied to the args.
                    sessionContext.SetEventResponseCalled.Wait(sessionContext.EventResponseTimeout);
                }
            }
            catch (System.ObjectDisposedException ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            catch (System.Exception ex)
            {
                this.LogWriteLineException(System.Reflection.MethodBase.GetCurrentMethod(), ex);
            }
            finally
            {
                // The busy flag is cleared in every outcome, also when the session was closed or
                // the push failed, so the session never stays marked as handling an event.
                var sessionContext = sender as ISessionContext;
                sessionContext.UPOSEventHandlingOnGoing = false;
            }
        }
    }
}
