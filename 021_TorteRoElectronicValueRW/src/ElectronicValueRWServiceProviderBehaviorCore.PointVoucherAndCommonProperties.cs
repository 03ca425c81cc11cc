/*
 * Exposes the point, voucher, settlement, transaction log and common device properties of an
 * electronic value reader/writer as service operations. Each method looks up the caller's session
 * context by ConsumerID and runs the property get or set in a lambda passed to the session's
 * DeviceThread.ExecuteOnWorkerThread. Getters store the result in a captured local and return it
 * once that call has returned. A PosControlException is logged and rethrown as a FaultException
 * carrying a UposException whose code is mapped through Convert; any other exception is logged and
 * rethrown unchanged. Voucher values are converted between the contract's VoucherID objects and
 * the device's comma-separated "TicketID,Count" strings.
 */
using System;
using System.ServiceModel;
using System.Reflection;
using Microsoft.PointOfService;
using UnifiedPOS.ElectronicValueRW.V1_3;

namespace TorteRo.ElectronicValueRW
{
    public partial class ElectronicValueRWServiceProviderBehaviorCore : TorteRo.Common.ServiceProviderBehavior, UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW, IDisposable
    {
        /// <summary>
        /// Reads the device's Point value for the caller's session. The local starts at 0 and only
        /// the lambda overwrites it, so 0 is returned if the lambda stored nothing before
        /// ExecuteOnWorkerThread returned.
        /// </summary>
        public virtual decimal GetPoint(string ConsumerID)
        {
            try
            {
                decimal value = 0;
                // The session resolved from ConsumerID supplies both the worker thread and the
                // device, so each call reaches the device that belongs to that consumer's session.
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    value = ConcretizationDevice(sessionContext.Device).Point;
                }
                );

                return value;
            }
            catch (PosControlException e)
            {
                // Device errors are logged with the current method's identity, then sent to the
                // service caller as a typed fault. The error code is looked up in Convert and cast
                // to the contract's ErrorCode enum, ErrorCodeExtended is copied as is, and the
                // exception message becomes the fault reason.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                // Any other exception, including one from GetSessionContext or from parsing, is
                // logged and rethrown with a bare throw, which keeps its stack trace and does not
                // wrap it in a fault.
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Writes Point to the device unchanged. No range check is done here, so any rejection
        /// comes from the device object as a PosControlException and reaches the caller as a fault.
        /// </summary>
        public virtual void SetPoint(string ConsumerID, decimal Point)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    ConcretizationDevice(sessionContext.Device).Point = Point;
                }
                );

                return;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Starts from an empty list, which is what comes back if the lambda does not run.
        /// Otherwise the lambda replaces it with a new list built from the device's list.
        /// </summary>
        public virtual ReaderWriterServiceList GetReaderWriterServiceList(string ConsumerID)
        {
            try
            {
                ReaderWriterServiceList value = new ReaderWriterServiceList();
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    // The device's list is copied into the contract's list type.
                    value = new ReaderWriterServiceList(ConcretizationDevice(sessionContext.Device).ReaderWriterServiceList);
                }
                );

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's SequenceNumber. It follows the same pattern as GetPoint, with 0 as
        /// the value left in place if the lambda stores nothing.
        /// </summary>
        public virtual int GetSequenceNumber(string ConsumerID)
        {
            try
            {
                int value = 0;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    value = ConcretizationDevice(sessionContext.Device).SequenceNumber;
                }
                );

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's SettledAmount as a decimal, passed through without rounding or
        /// conversion.
        /// </summary>
        public virtual decimal GetSettledAmount(string ConsumerID)
        {
            try
            {
                decimal value = 0;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    value = ConcretizationDevice(sessionContext.Device).SettledAmount;
                }
                );

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's SettledPoint, read the same way as SettledAmount.
        /// </summary>
        public virtual decimal GetSettledPoint(string ConsumerID)
        {
            try
            {
                decimal value = 0;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    value = ConcretizationDevice(sessionContext.Device).SettledPoint;
                }
                );

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The local starts as null. A null result therefore means either that the device reported
        /// null or that the lambda stored nothing.
        /// </summary>
        public virtual string GetTransactionLog(string ConsumerID)
        {
            try
            {
                string value = null;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    value = ConcretizationDevice(sessionContext.Device).TransactionLog;
                }
                );

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Builds a VoucherID from the device's single voucher string. The string is split on the
        /// worker thread, and the VoucherID object is built after ExecuteOnWorkerThread returns.
        /// </summary>
        public virtual VoucherID GetVoucherID(string ConsumerID)
        {
            try
            {
                string[] fields = null;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    string buffer = ConcretizationDevice(sessionContext.Device).VoucherID;
                    // A null device string is carried out as null fields rather than split, so the
                    // check below can tell "no voucher string" apart from a string that has
                    // content.
                    fields = (buffer != null ? buffer.Split(',') : null);
                }
                );

                // When there is no device string, a default VoucherID is returned with its
                // TicketID and Count left unset, instead of throwing.
                if (fields == null)
                {
                    return new VoucherID();
                }
                // Example: "A123,5" gives TicketID "A123" and Count 5, and "A123" alone gives
                // Count 0. Any fields after the second are ignored. A second field that is not an
                // integer makes int.Parse throw, which goes through the general catch and is
                // rethrown.
                return (new VoucherID() { Count = (fields.Length > 1 ? int.Parse(fields[1]) : 0), TicketID = fields[0] });
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Packs the contract's VoucherID into one "TicketID,Count" string and writes it to the
        /// device. GetVoucherID reads it back by splitting on the first comma, so the round trip
        /// holds only when TicketID has no comma in it.
        /// </summary>
        public virtual void SetVoucherID(string ConsumerID, VoucherID VoucherID)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    // Example: TicketID "A123" with Count 5 becomes "A123,5". A null VoucherID
                    // makes both parts null, and C# string concatenation treats null as empty, so
                    // the device receives just ",".
                    ConcretizationDevice(sessionContext.Device).VoucherID = ((VoucherID != null ? VoucherID.TicketID : null) + "," + (VoucherID != null ? VoucherID.Count.ToString() : null));
                }
                );

                return;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// The list is created before the worker call and filled inside the lambda, so if nothing
        /// is added the caller gets an empty list rather than null.
        /// </summary>
        public virtual VoucherIDList GetVoucherIDList(string ConsumerID)
        {
            try
            {
                // The device's "TicketID,Count" entries are added to this list.
                VoucherIDList value = new VoucherIDList();
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    // Each device entry is split the same way as in GetVoucherID. For example,
                    // "B7,2" becomes TicketID "B7" with Count 2, and "B7" becomes Count 0. The
                    // entry is split up to three times per element, and a non-numeric count makes
                    // int.Parse throw for the whole call.
                    value.AddRange(Array.ConvertAll(ConcretizationDevice(sessionContext.Device).VoucherIDList, v => new VoucherID() { TicketID = v.Split(',')[0], Count = (v.Split(',').Length > 1 ? int.Parse(v.Split(',')[1]) : 0) }));
                }
                );

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Replaces the device's whole voucher list with the caller's entries, kept in their
        /// original order.
        /// </summary>
        public virtual void SetVoucherIDList(string ConsumerID, VoucherIDList VoucherIDList)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                // The caller's list is passed on in the "TicketID,Count" layout, with no checking here.
                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    // Example: entries {A,2} and {B,0} become the array ["A,2", "B,0"]. A null
                    // VoucherIDList is dereferenced inside the lambda, so it fails there instead
                    // of being treated as an empty list.
                    ConcretizationDevice(sessionContext.Device).VoucherIDList = VoucherIDList.ConvertAll(v => v.TicketID + "," + v.Count).ToArray();
                }
                );

                return;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Casts the device's power reporting capability to the contract's enum. The cast keeps the
        /// underlying integer, so it relies on the two enums using the same numeric values; a value
        /// with no matching member is passed through as a bare number.
        /// </summary>
        public virtual UnifiedPOS.ElectronicValueRW.V1_3.PowerReporting GetCapPowerReporting(string ConsumerID)
        {
            try
            {
                UnifiedPOS.ElectronicValueRW.V1_3.PowerReporting value = 0;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    value = (UnifiedPOS.ElectronicValueRW.V1_3.PowerReporting)ConcretizationDevice(sessionContext.Device).CapPowerReporting;
                }
                );

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reports whether the device can report statistics. It defaults to false if the lambda
        /// stores nothing.
        /// </summary>
        public virtual bool GetCapStatisticsReporting(string ConsumerID)
        {
            try
            {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {
                    value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
                });

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Reports whether the device can update statistics. It defaults to false in the same way.
        /// </summary>
        public virtual bool GetCapUpdateStatistics(string ConsumerID)
        {
            try
            {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
                }
                );

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's CheckHealthText unchanged. Null is returned if the device gives
        /// null or the lambda does not store a value.
        /// </summary>
        public virtual string GetCheckHealthText(string ConsumerID)
        {
            try
            {
                string value = null;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    value = ConcretizationDevice(sessionContext.Device).CheckHealthText;
                }
                );

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's Claimed flag. The default false is indistinguishable from a real
        /// "not claimed" answer.
        /// </summary>
        public virtual bool GetClaimed(string ConsumerID)
        {
            try
            {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    value = ConcretizationDevice(sessionContext.Device).Claimed;
                }
                );

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's DeviceEnabled flag, with false as the default.
        /// </summary>
        public virtual bool GetDeviceEnabled(string ConsumerID)
        {
            try
            {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    value = ConcretizationDevice(sessionContext.Device).DeviceEnabled;
                }
                );

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Sets DeviceEnabled on the device. Any precondition the device enforces, such as needing
        /// a claim first, shows up to the caller as a fault converted from the PosControlException
        /// it throws.
        /// </summary>
        public virtual void SetDeviceEnabled(string ConsumerID, bool DeviceEnabled)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled;
                }
                );

                return;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's FreezeEvents flag, with false as the default.
        /// </summary>
        public virtual bool GetFreezeEvents(string ConsumerID)
        {
            try
            {
                bool value = false;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    value = ConcretizationDevice(sessionContext.Device).FreezeEvents;
                }
                );

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Sets FreezeEvents on the device unchanged. Any rule about when it may be changed is left
        /// to the device object.
        /// </summary>
        public virtual void SetFreezeEvents(string ConsumerID, bool FreezeEvents)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents;
                }
                );

                return;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Casts the device's power notification setting to the contract enum by its integer value,
        /// with 0 as the default if the lambda stores nothing.
        /// </summary>
        public virtual UnifiedPOS.ElectronicValueRW.V1_3.PowerNotification GetPowerNotify(string ConsumerID)
        {
            try
            {
                UnifiedPOS.ElectronicValueRW.V1_3.PowerNotification value = 0;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    value = (UnifiedPOS.ElectronicValueRW.V1_3.PowerNotification)ConcretizationDevice(sessionContext.Device).PowerNotify;
                }
                );

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        public virtual void SetPowerNotify(string ConsumerID, UnifiedPOS.ElectronicValueRW.V1_3.PowerNotification PowerNotify)
        {
            try
            {
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    // The cast goes the other way here, into the Microsoft.PointOfService enum, so
                    // a contract value is passed as its raw integer even if that library has no
                    // matching member.
                    ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)PowerNotify;
                }
                );

                return;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the device's power state, cast by integer value to the contract enum like the
        /// other power members. The starting value 0 is what comes back if the lambda stores
        /// nothing.
        /// </summary>
        public virtual UnifiedPOS.ElectronicValueRW.V1_3.PowerState GetPowerState(string ConsumerID)
        {
            try
            {
                UnifiedPOS.ElectronicValueRW.V1_3.PowerState value = 0;
                TorteRo.Common.ISessionContext sessionContext = GetSessionContext(ConsumerID);

                sessionContext.DeviceThread.ExecuteOnWorkerThread(() =>
                {

                    value = (UnifiedPOS.ElectronicValueRW.V1_3.PowerState)ConcretizationDevice(sessionContext.Device).PowerState;
                }
                );

                return value;
            }
            catch (PosControlException e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw new FaultException<UposException>((new UposException() { ErrorCode = (UnifiedPOS.ElectronicValueRW.V1_3.ErrorCode)Convert[e.ErrorCode], ErrorCodeExtended = e.ErrorCodeExtended }), e.Message);
            }
            catch (Exception e)
            {
                LogWriteLineException(MethodInfo.GetCurrentMethod(), e);
                throw;
            }
        }
    }
}
