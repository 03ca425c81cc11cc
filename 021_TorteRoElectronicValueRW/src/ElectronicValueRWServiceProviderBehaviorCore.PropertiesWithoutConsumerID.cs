/*
 * Exposes the properties of the UnifiedPOS ElectronicValueRW V1_3 contract by forwarding each get
 * and set to the device held by the current session. Every accessor runs its device access inside
 * this.Try, which hands a sessionContext to a lambda. ConcretizationDevice turns
 * sessionContext.Device into the object whose property is read or written. Getters first set a
 * local to a default so there is always something to return, and the lambda overwrites it through
 * the closure. Enum-typed values pass through the Convert indexer. Voucher values are turned from
 * VoucherID objects into colon- and comma-separated strings, and back again.
 */
namespace TorteRo.ElectronicValueRW
{
    using IT = global::UnifiedPOS.ElectronicValueRW.V1_3;
    using POS = global::Microsoft.PointOfService;

    #region using

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TorteRo.Common;
    using System.ServiceModel;
    using System.ServiceModel.Channels;


    using UnifiedPOS.ElectronicValueRW.V1_3;
    
    #endregion

    public partial class ElectronicValueRWServiceProviderBehaviorCore
        : TorteRo.Common.ServiceProviderBehavior
        , UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW
        , System.IDisposable
    {
        #region implementaion ElectronicValueRWService

        /// <summary>
        /// ApprovalCode is passed through unchanged in both directions, with no trimming or
        /// validation in this layer. The getter yields null, the string default, when the lambda
        /// inside Try never assigns value.
        /// </summary>
        string UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.ApprovalCode
        {
            get
            {
                // The local is set before Try because it is only assigned inside the closure. If
                // the lambda does not run to completion, this default is what the caller receives.
                string value = default(string);
                // The lambda captures value as a closure variable, so the assignment made inside
                // it is visible here after Try returns.
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).ApprovalCode;
                });
                return value;
            }

            // The device is resolved again through the session context on every write rather than
            // cached. Each set therefore targets whatever device the current session holds at that
            // moment.
            set
            {
                this.Try(sessionContext =>
                {
                    this.ConcretizationDevice(sessionContext.Device).ApprovalCode = value;
                });
            }
        }

        /// <summary>
        /// AsyncMode is a plain boolean pass-through for both read and write. False comes back when
        /// the read does not complete.
        /// </summary>
        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.AsyncMode
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).AsyncMode;
                });
                return value;
            }

            set
            {
                this.Try(sessionContext =>
                {
                    this.ConcretizationDevice(sessionContext.Device).AsyncMode = value;
                });
            }
        }

        /// <summary>
        /// Balance has only a getter here, so this class offers no way to change it. A read that
        /// never completes reports 0, the decimal default, which looks the same as a genuine zero
        /// balance.
        /// </summary>
        decimal UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.Balance
        {
            get
            {
                decimal value = default(decimal);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).Balance;
                });
                return value;
            }
        }

        /// <summary>
        /// Read-only decimal taken straight from the device, with the same zero default as Balance
        /// when the lambda does not assign.
        /// </summary>
        decimal UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.BalanceOfPoint
        {
            get
            {
                decimal value = default(decimal);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).BalanceOfPoint;
                });
                return value;
            }
        }

        /// <summary>
        /// The Cap* boolean getters from here on share one pattern: a read-only pass-through of the
        /// device flag, returning false if the read does not complete.
        /// </summary>
        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapActivateService
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapActivateService;
                });
                return value;
            }
        }

        /// <summary>
        /// Same read-only capability pattern; false is returned both when the device reports false
        /// and when the read never assigns.
        /// </summary>
        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapAddValue
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapAddValue;
                });
                return value;
            }
        }

        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapCancelValue
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapCancelValue;
                });
                return value;
            }
        }

        /// <summary>
        /// The device's value is cast to int instead of going through Convert, so the caller
        /// receives the plain number with no mapping applied. The result is 0 when the read does
        /// not assign.
        /// </summary>
        int UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapCardSensor
        {
            get
            {
                int value = default(int);
                this.Try(sessionContext =>
                {
                    // The explicit cast only retypes the device value. No table or range check
                    // sits between the device and the caller.
                    value = (int)this.ConcretizationDevice(sessionContext.Device).CapCardSensor;
                });
                return value;
            }
        }

        /// <summary>
        /// Uses the same raw int cast as CapCardSensor, so both properties return numbers rather
        /// than contract enum members.
        /// </summary>
        int UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapDetectionControl
        {
            get
            {
                int value = default(int);
                this.Try(sessionContext =>
                {
                    value = (int)this.ConcretizationDevice(sessionContext.Device).CapDetectionControl;
                });
                return value;
            }
        }

        /// <summary>
        /// Boolean capability read straight from the device; false when unread.
        /// </summary>
        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapElectronicMoney
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapElectronicMoney;
                });
                return value;
            }
        }

        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapEnumerateCardServices
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapEnumerateCardServices;
                });
                return value;
            }
        }

        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapIndirectTransactionLog
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapIndirectTransactionLog;
                });
                return value;
            }
        }

        /// <summary>
        /// CapLockTerminal and CapUnlockTerminal are read separately. Either can be true without
        /// the other, because this layer combines nothing.
        /// </summary>
        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapLockTerminal
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapLockTerminal;
                });
                return value;
            }
        }

        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapLogStatus
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapLogStatus;
                });
                return value;
            }
        }

        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapMediumId
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapMediumId;
                });
                return value;
            }
        }

        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapPoint
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapPoint;
                });
                return value;
            }
        }

        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapSubtractValue
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapSubtractValue;
                });
                return value;
            }
        }

        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapTransaction
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapTransaction;
                });
                return value;
            }
        }

        /// <summary>
        /// Boolean capability read straight from the device; false when unread.
        /// </summary>
        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapTransactionLog
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapTransactionLog;
                });
                return value;
            }
        }

        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapUnlockTerminal
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapUnlockTerminal;
                });
                return value;
            }
        }

        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapUpdateKey
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapUpdateKey;
                });
                return value;
            }
        }

        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapVoucher
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapVoucher;
                });
                return value;
            }
        }

        /// <summary>
        /// Last of the plain boolean capabilities in this group. The pattern is the same as the
        /// ones above.
        /// </summary>
        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapWriteValue
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapWriteValue;
                });
                return value;
            }
        }

        /// <summary>
        /// A fresh list is built on each call and filled from the device's collection through
        /// AddRange. If the lambda never runs to completion, the caller gets an empty list rather
        /// than null.
        /// </summary>
        ICardServiceList UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CardServiceList
        {
            get
            {
                // The concrete CardServiceList is created here while the property type is the
                // ICardServiceList interface, so callers only see the interface.
                CardServiceList value = new CardServiceList();
                this.Try(sessionContext =>
                {
                    value.AddRange(this.ConcretizationDevice(sessionContext.Device).CardServiceList);
                });
                return value;
            }
        }

        /// <summary>
        /// CurrentService reads and writes the device's string directly. The getter yields null if
        /// the read does not assign.
        /// </summary>
        string UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CurrentService
        {
            get
            {
                string value = default(string);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CurrentService;
                });
                return value;
            }

            set
            {
                this.Try(sessionContext =>
                {
                    this.ConcretizationDevice(sessionContext.Device).CurrentService = value;
                });
            }
        }

        /// <summary>
        /// DetectionControl forwards the boolean both ways with no conversion.
        /// </summary>
        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.DetectionControl
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).DetectionControl;
                });
                return value;
            }

            set
            {
                this.Try(sessionContext =>
                {
                    this.ConcretizationDevice(sessionContext.Device).DetectionControl = value;
                });
            }
        }

        /// <summary>
        /// DetectionStatus reaches the caller in two steps: the device value is passed through the
        /// Convert indexer, and the result is then cast to the contract's DetectionState.
        /// </summary>
        UnifiedPOS.ElectronicValueRW.V1_3.DetectionState UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.DetectionStatus
        {
            get
            {
                // The value starts at the enum's zero value, which is returned if the lambda does
                // not assign.
                UnifiedPOS.ElectronicValueRW.V1_3.DetectionState value = (UnifiedPOS.ElectronicValueRW.V1_3.DetectionState)default(UnifiedPOS.ElectronicValueRW.V1_3.DetectionState);
                this.Try(sessionContext =>
                {
                    // The conversion itself is done by Convert. The outer cast only gives its
                    // result the contract type the property declares.
                    value = (UnifiedPOS.ElectronicValueRW.V1_3.DetectionState)Convert[this.ConcretizationDevice(sessionContext.Device).DetectionStatus];
                });
                return value;
            }
        }

        /// <summary>
        /// DateTime is a value type, so a read that never assigns returns DateTime.MinValue rather
        /// than null.
        /// </summary>
        DateTime UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.ExpirationDate
        {
            get
            {
                DateTime value = default(DateTime);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).ExpirationDate;
                });
                return value;
            }
        }

        /// <summary>
        /// Same pass-through as ExpirationDate, with DateTime.MinValue as the fallback.
        /// </summary>
        DateTime UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.LastUsedDate
        {
            get
            {
                DateTime value = default(DateTime);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).LastUsedDate;
                });
                return value;
            }
        }

        /// <summary>
        /// LogStatus follows the DetectionStatus pattern: the device value goes through Convert and
        /// is then cast to the contract's LogState.
        /// </summary>
        UnifiedPOS.ElectronicValueRW.V1_3.LogState UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.LogStatus
        {
            get
            {
                UnifiedPOS.ElectronicValueRW.V1_3.LogState value = (UnifiedPOS.ElectronicValueRW.V1_3.LogState)default(UnifiedPOS.ElectronicValueRW.V1_3.LogState);
                this.Try(sessionContext =>
                {
                    value = (UnifiedPOS.ElectronicValueRW.V1_3.LogState)Convert[this.ConcretizationDevice(sessionContext.Device).LogStatus];
                });
                return value;
            }
        }

        /// <summary>
        /// MediumId is a string pass-through in both directions, with null as the getter's
        /// fallback.
        /// </summary>
        string UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.MediumId
        {
            get
            {
                string value = default(string);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).MediumId;
                });
                return value;
            }

            set
            {
                this.Try(sessionContext =>
                {
                    this.ConcretizationDevice(sessionContext.Device).MediumId = value;
                });
            }
        }

        /// <summary>
        /// Point is read and written as a decimal with no rounding or conversion, falling back to 0
        /// on read.
        /// </summary>
        decimal UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.Point
        {
            get
            {
                decimal value = default(decimal);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).Point;
                });
                return value;
            }

            set
            {
                this.Try(sessionContext =>
                {
                    this.ConcretizationDevice(sessionContext.Device).Point = value;
                });
            }
        }

        /// <summary>
        /// Built like CardServiceList: a new ReaderWriterServiceList per call, filled by AddRange,
        /// and empty rather than null if the lambda never fills it.
        /// </summary>
        IReaderWriterServiceList UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.ReaderWriterServiceList
        {
            get
            {
                ReaderWriterServiceList value = new ReaderWriterServiceList();
                this.Try(sessionContext =>
                {
                    value.AddRange(this.ConcretizationDevice(sessionContext.Device).ReaderWriterServiceList);
                });
                return value;
            }
        }

        /// <summary>
        /// SequenceNumber is a read-only int pass-through that falls back to 0.
        /// </summary>
        int UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.SequenceNumber
        {
            get
            {
                int value = default(int);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).SequenceNumber;
                });
                return value;
            }
        }

        /// <summary>
        /// Read-only settled totals come straight from the device. Like Balance, they fall back to
        /// 0.
        /// </summary>
        decimal UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.SettledAmount
        {
            get
            {
                decimal value = default(decimal);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).SettledAmount;
                });
                return value;
            }
        }

        /// <summary>
        /// Same read-only decimal pattern as SettledAmount.
        /// </summary>
        decimal UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.SettledPoint
        {
            get
            {
                decimal value = default(decimal);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).SettledPoint;
                });
                return value;
            }
        }

        /// <summary>
        /// TransactionLog is returned as the device's string unchanged, or null if the read does
        /// not assign.
        /// </summary>
        string UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.TransactionLog
        {
            get
            {
                string value = default(string);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).TransactionLog;
                });
                return value;
            }
        }

        /// <summary>
        /// The device stores VoucherId as one "TicketID:Count" string. The getter splits it into a
        /// VoucherID object and the setter joins it back, so the two directions round-trip.
        /// </summary>
        UnifiedPOS.ElectronicValueRW.V1_3.VoucherID UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.VoucherId
        {
            get
            {
                // null stands for "nothing was read". The check below relies on this to tell a
                // failed read from a parsed one.
                string[] fields = null;
                this.Try(sessionContext =>
                {
                    // Splitting on ':' turns "ABC:3" into ["ABC", "3"]. Only the split happens
                    // inside Try.
                    fields = this.ConcretizationDevice(sessionContext.Device).VoucherId.Split(':');
                });

                // Either no string was read or there were too few pieces. For example, "ABC"
                // splits into one field, so default(VoucherID) is returned instead of indexing
                // fields[1].
                if (fields == null || fields.Length < 2)
                {
                    return default(VoucherID);
                }

                // Only the first two pieces are used, so "A:1:9" becomes TicketID "A" and Count 1.
                // int.Parse runs here, after Try has returned.
                return new VoucherID
                    {
                        TicketID = fields[0],
                        Count = int.Parse(fields[1])
                    };
            }

            // Builds "TicketID:Count" with string.Concat. TicketID "ABC" with Count 3 is written
            // as "ABC:3", which the getter splits back into the same pair.
            set
            {
                this.Try(sessionContext =>
                {
                    this.ConcretizationDevice(sessionContext.Device).VoucherId = string.Concat(value.TicketID, ":", value.Count);
                });
            }
        }

        /// <summary>
        /// VoucherIdList is stored on the device as comma-separated "TicketID:Count" pairs. The
        /// getter expands them into VoucherID items and the setter flattens them back.
        /// </summary>
        IVoucherIDList UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.VoucherIdList
        {
            get
            {
                VoucherIDList value = new VoucherIDList();
                this.Try(sessionContext =>
                {
                    string[] fields;

                    // "A:1,B:2" splits into ["A:1", "B:2"], one entry per voucher.
                    fields = this.ConcretizationDevice(sessionContext.Device).VoucherIdList.Split(',');
                    foreach (string field in fields)
                    {
                        // Each entry is split on ':'. "A:1" becomes TicketID "A" and Count 1, with
                        // the parsing done inside the Try delegate rather than after it.
                        string[] innerFields = field.Split(':');
                        value.Add(new VoucherID
                        {
                            TicketID = innerFields[0],
                            Count = int.Parse(innerFields[1])
                        });
                    }
                });
                // The list is filled one item at a time inside the delegate. If Try returns after
                // the delegate stops partway, the items added so far are what the caller receives.
                return value;
            }

            // Each item becomes "TicketID:Count", and the pieces are joined with ",". Items (A, 1)
            // and (B, 2) give "A:1,B:2", and an empty list gives "".
            set
            {
                this.Try(sessionContext =>
                {
                    List<string> value_ = new List<string>();
                    foreach (VoucherID item in value)
                    {
                        value_.Add(string.Concat(item.TicketID, ":", item.Count));
                    }

                    this.ConcretizationDevice(sessionContext.Device).VoucherIdList = string.Join(",", value_.ToArray());
                });
            }
        }

        /// <summary>
        /// CapPowerReporting is mapped through Convert and cast to the contract's PowerReporting,
        /// starting from the enum's zero value.
        /// </summary>
        UnifiedPOS.ElectronicValueRW.V1_3.PowerReporting UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapPowerReporting
        {
            get
            {
                UnifiedPOS.ElectronicValueRW.V1_3.PowerReporting value = (UnifiedPOS.ElectronicValueRW.V1_3.PowerReporting)default(UnifiedPOS.ElectronicValueRW.V1_3.PowerReporting);
                this.Try(sessionContext =>
                {
                    value = (UnifiedPOS.ElectronicValueRW.V1_3.PowerReporting)Convert[this.ConcretizationDevice(sessionContext.Device).CapPowerReporting];
                });
                return value;
            }
        }

        /// <summary>
        /// Boolean pass-through of the device's statistics capability; false when unread.
        /// </summary>
        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapStatisticsReporting
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapStatisticsReporting;
                });
                return value;
            }
        }

        /// <summary>
        /// Boolean pass-through of the device's statistics capability; false when unread.
        /// </summary>
        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapUpdateStatistics
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapUpdateStatistics;
                });
                return value;
            }
        }

        /// <summary>
        /// CheckHealthText is returned exactly as the device reports it, or null when unread.
        /// </summary>
        string UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CheckHealthText
        {
            get
            {
                string value = default(string);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CheckHealthText;
                });
                return value;
            }
        }

        /// <summary>
        /// Claimed has only a getter here, so claiming is not done through this property.
        /// </summary>
        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.Claimed
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).Claimed;
                });
                return value;
            }
        }

        /// <summary>
        /// Enabling and disabling are forwarded straight to the device. This layer adds no checks
        /// of its own before the assignment.
        /// </summary>
        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.DeviceEnabled
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).DeviceEnabled;
                });
                return value;
            }

            set
            {
                this.Try(sessionContext =>
                {
                    this.ConcretizationDevice(sessionContext.Device).DeviceEnabled = value;
                });
            }
        }

        /// <summary>
        /// FreezeEvents is a direct boolean pass-through in both directions.
        /// </summary>
        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.FreezeEvents
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).FreezeEvents;
                });
                return value;
            }

            set
            {
                this.Try(sessionContext =>
                {
                    this.ConcretizationDevice(sessionContext.Device).FreezeEvents = value;
                });
            }
        }

        /// <summary>
        /// PowerNotify is converted in both directions. The getter maps the device value to the
        /// contract enum, and the setter maps the contract value back to the
        /// Microsoft.PointOfService enum.
        /// </summary>
        UnifiedPOS.ElectronicValueRW.V1_3.PowerNotification UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.PowerNotify
        {
            get
            {
                UnifiedPOS.ElectronicValueRW.V1_3.PowerNotification value = (UnifiedPOS.ElectronicValueRW.V1_3.PowerNotification)default(UnifiedPOS.ElectronicValueRW.V1_3.PowerNotification);
                this.Try(sessionContext =>
                {
                    value = (UnifiedPOS.ElectronicValueRW.V1_3.PowerNotification)Convert[this.ConcretizationDevice(sessionContext.Device).PowerNotify];
                });
                return value;
            }

            set
            {
                this.Try(sessionContext =>
                {
                    // The contract value is passed through Convert and cast to
                    // POS.PowerNotification, which is the type the device property accepts.
                    this.ConcretizationDevice(sessionContext.Device).PowerNotify = (POS.PowerNotification)Convert[value];
                });
            }
        }

        /// <summary>
        /// PowerState is read through Convert and cast to the contract's PowerState, with the
        /// enum's zero value as the fallback.
        /// </summary>
        UnifiedPOS.ElectronicValueRW.V1_3.PowerState UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.PowerState
        {
            get
            {
                UnifiedPOS.ElectronicValueRW.V1_3.PowerState value = (UnifiedPOS.ElectronicValueRW.V1_3.PowerState)default(UnifiedPOS.ElectronicValueRW.V1_3.PowerState);
                this.Try(sessionContext =>
                {
                    value = (UnifiedPOS.ElectronicValueRW.V1_3.PowerState)Convert[this.ConcretizationDevice(sessionContext.Device).PowerState];
                });
                return value;
            }
        }

        /// <summary>
        /// The device's State is mapped through Convert into the contract's ControlState. The zero
        /// value is returned if the read does not assign.
        /// </summary>
        UnifiedPOS.ElectronicValueRW.V1_3.ControlState UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.State
        {
            get
            {
                UnifiedPOS.ElectronicValueRW.V1_3.ControlState value = (UnifiedPOS.ElectronicValueRW.V1_3.ControlState)default(UnifiedPOS.ElectronicValueRW.V1_3.ControlState);
                this.Try(sessionContext =>
                {
                    value = (UnifiedPOS.ElectronicValueRW.V1_3.ControlState)Convert[this.ConcretizationDevice(sessionContext.Device).State];
                });
                return value;
            }
        }

        /// <summary>
        /// Firmware capability flag read straight from the device; false when unread.
        /// </summary>
        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapCompareFirmwareVersion
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion;
                });
                return value;
            }
        }

        /// <summary>
        /// Firmware capability flag read straight from the device; false when unread.
        /// </summary>
        bool UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.CapUpdateFirmware
        {
            get
            {
                bool value = default(bool);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).CapUpdateFirmware;
                });
                return value;
            }
        }

        /// <summary>
        /// Descriptive text is passed through unchanged, or null when unread.
        /// </summary>
        string UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.ServiceObjectDescription
        {
            get
            {
                string value = default(string);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).ServiceObjectDescription;
                });
                return value;
            }
        }

        /// <summary>
        /// Version is a reference type, so the fallback here is null rather than a zero version.
        /// </summary>
        Version UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.ServiceObjectVersion
        {
            get
            {
                Version value = default(Version);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).ServiceObjectVersion;
                });
                return value;
            }
        }

        /// <summary>
        /// DeviceDescription and DeviceName below are plain string pass-throughs with null as the
        /// fallback.
        /// </summary>
        string UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.DeviceDescription
        {
            get
            {
                string value = default(string);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).DeviceDescription;
                });
                return value;
            }
        }

        string UnifiedPOS.ElectronicValueRW.V1_3.ElectronicValueRW.DeviceName
        {
            get
            {
                string value = default(string);
                this.Try(sessionContext =>
                {
                    value = this.ConcretizationDevice(sessionContext.Device).DeviceName;
                });
                return value;
            }
        }

        #endregion implementaion ElectronicValueRWService
    }
}
