/*
 * Exposes a POS printer's properties to remote sessions as get_ and set_ methods of the UnifiedPOS
 * POSPrinter V1_3 contract. Each method reads or writes one property of the object that
 * ConcretizationDevice returns for the session's device. Every member does that work inside a
 * delegate passed to Lock with sessionContext.Device, so all reads and writes here go through the
 * same per-device call. Values are captured in a local and returned after Lock returns.
 * Enumerations cross between contract types and Microsoft.PointOfService types through the Convert
 * indexer, sensor and color capabilities pass through as plain ints, and list properties are
 * copied into new contract lists.
 */
namespace TorteRo.POSPrinter
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Microsoft.PointOfService;
    using System.Threading;
    using System.Xml.XPath;
    using TorteRo.Common;
    
    public partial class POSPrinterServiceProviderBehaviorCore : ServiceProviderBehavior,UnifiedPOS.POSPrinter.V1_3.POSPrinter
    {
        /// <summary>
        /// Sets the pattern used by every getter below. A local is declared outside the lambda and
        /// assigned inside it. It is returned only after Lock has come back, so the caller sees
        /// whatever the delegate stored while Lock was in progress.
        /// </summary>
        public int get_OutputID(ISessionContext sessionContext)
        {

            // Starting from default(int), which is 0, gives the local a definite value even if
            // Lock returns without invoking the delegate. The compiler needs this, because it
            // cannot prove the lambda runs; in that case the caller would receive 0.
            int result = default(int);
            Lock(sessionContext.Device, () =>
            {
                // The device side names this property OutputId while the contract names it
                // OutputID. The read happens inside Lock, like every other access in this class,
                // so it runs under the same per-device call as the setters further down.
                result = ConcretizationDevice(sessionContext.Device).OutputId;
            });
            return result;
        }
        /// <summary>
        /// Unlike the plain bool and int getters, this value goes through the Convert indexer
        /// before being returned. The device's character-set capability is looked up there and the
        /// result is cast to the contract's CharacterSetCapability type.
        /// </summary>
        public UnifiedPOS.POSPrinter.V1_3.CharacterSetCapability get_CapCharacterSet(ISessionContext sessionContext)
        {

            UnifiedPOS.POSPrinter.V1_3.CharacterSetCapability result = default(UnifiedPOS.POSPrinter.V1_3.CharacterSetCapability);
            Lock(sessionContext.Device, () =>
            {
                // The explicit cast is the only handling of the looked-up value. This method adds
                // no fallback for a device value that Convert cannot map, so any such case behaves
                // however the Convert indexer and the cast behave.
                result = (UnifiedPOS.POSPrinter.V1_3.CharacterSetCapability)Convert[ConcretizationDevice(sessionContext.Device).CapCharacterSet];
            });
            return result;
        }
        /// <summary>
        /// The three CapConcurrent getters each copy one bool straight from the device object, with
        /// no conversion. If Lock returns without running the delegate, each returns false, which
        /// is the default(bool) the local starts with.
        /// </summary>
        public bool get_CapConcurrentJrnRec(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapConcurrentJrnRec;
            });
            return result;
        }
        public bool get_CapConcurrentJrnSlp(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapConcurrentJrnSlp;
            });
            return result;
        }
        public bool get_CapConcurrentRecSlp(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapConcurrentRecSlp;
            });
            return result;
        }
        /// <summary>
        /// Returns the device's cover-sensor capability unchanged. The live cover state is a
        /// separate property, read by get_CoverOpen further down.
        /// </summary>
        public bool get_CapCoverSensor(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapCoverSensor;
            });
            return result;
        }
        public bool get_CapMapCharacterSet(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapMapCharacterSet;
            });
            return result;
        }
        /// <summary>
        /// Passes the device's transaction capability through as a bool. Nothing in this class
        /// checks it before other members are used, so any gating on it happens on the device
        /// object or beyond.
        /// </summary>
        public bool get_CapTransaction(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapTransaction;
            });
            return result;
        }
        /// <summary>
        /// Start of the journal-station capabilities. Each getter through get_CapJrnUnderline
        /// copies one bool from the device under the lock and returns it unchanged.
        /// </summary>
        public bool get_CapJrnPresent(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapJrnPresent;
            });
            return result;
        }
        public bool get_CapJrn2Color(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapJrn2Color;
            });
            return result;
        }
        public bool get_CapJrnBold(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapJrnBold;
            });
            return result;
        }
        public bool get_CapJrnDHigh(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapJrnDHigh;
            });
            return result;
        }
        public bool get_CapJrnDWide(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapJrnDWide;
            });
            return result;
        }
        public bool get_CapJrnDWideDHigh(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapJrnDWideDHigh;
            });
            return result;
        }
        public bool get_CapJrnEmptySensor(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapJrnEmptySensor;
            });
            return result;
        }
        public bool get_CapJrnItalic(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapJrnItalic;
            });
            return result;
        }
        public bool get_CapJrnNearEndSensor(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapJrnNearEndSensor;
            });
            return result;
        }
        public bool get_CapJrnUnderline(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapJrnUnderline;
            });
            return result;
        }
        /// <summary>
        /// Here the device property is converted to the contract's int with a plain cast instead of
        /// the Convert indexer, so the numeric value crosses unchanged. If Lock returns without
        /// running the delegate, the result is 0.
        /// </summary>
        public int get_CapJrnCartridgeSensor(ISessionContext sessionContext)
        {

            int result = default(int);
            Lock(sessionContext.Device, () =>
            {
                result = (int)ConcretizationDevice(sessionContext.Device).CapJrnCartridgeSensor;
            });
            return result;
        }
        /// <summary>
        /// Same plain int cast as the cartridge sensor above. The device's journal color value
        /// arrives at the caller as the same number, with no lookup in between.
        /// </summary>
        public int get_CapJrnColor(ISessionContext sessionContext)
        {

            int result = default(int);
            Lock(sessionContext.Device, () =>
            {
                result = (int)ConcretizationDevice(sessionContext.Device).CapJrnColor;
            });
            return result;
        }
        /// <summary>
        /// Start of the receipt-station capabilities, which mirror the journal set and add
        /// receipt-only flags such as bar code, bitmap, paper cut, stamp and rotation. All of them
        /// are plain bool copies.
        /// </summary>
        public bool get_CapRecPresent(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapRecPresent;
            });
            return result;
        }
        public bool get_CapRec2Color(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapRec2Color;
            });
            return result;
        }
        public bool get_CapRecBarCode(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapRecBarCode;
            });
            return result;
        }
        public bool get_CapRecBitmap(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapRecBitmap;
            });
            return result;
        }
        public bool get_CapRecBold(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapRecBold;
            });
            return result;
        }
        public bool get_CapRecDHigh(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapRecDHigh;
            });
            return result;
        }
        public bool get_CapRecDWide(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapRecDWide;
            });
            return result;
        }
        public bool get_CapRecDWideDHigh(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapRecDWideDHigh;
            });
            return result;
        }
        public bool get_CapRecEmptySensor(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapRecEmptySensor;
            });
            return result;
        }
        public bool get_CapRecItalic(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapRecItalic;
            });
            return result;
        }
        /// <summary>
        /// The three rotation getters (Left90, Right90, Rotate180) are read independently. No
        /// combination of them is derived or checked here; each reports only its own device flag.
        /// </summary>
        public bool get_CapRecLeft90(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapRecLeft90;
            });
            return result;
        }
        public bool get_CapRecNearEndSensor(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapRecNearEndSensor;
            });
            return result;
        }
        public bool get_CapRecPaperCut(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapRecPaperCut;
            });
            return result;
        }
        public bool get_CapRecRight90(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapRecRight90;
            });
            return result;
        }
        public bool get_CapRecRotate180(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapRecRotate180;
            });
            return result;
        }
        public bool get_CapRecStamp(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapRecStamp;
            });
            return result;
        }
        public bool get_CapRecUnderline(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapRecUnderline;
            });
            return result;
        }
        /// <summary>
        /// Receipt cartridge-sensor, color and mark-feed capabilities all use the plain int cast. A
        /// device value of 0 reaches the caller as 0, which the caller cannot tell apart from the
        /// default returned when the delegate does not run.
        /// </summary>
        public int get_CapRecCartridgeSensor(ISessionContext sessionContext)
        {

            int result = default(int);
            Lock(sessionContext.Device, () =>
            {
                result = (int)ConcretizationDevice(sessionContext.Device).CapRecCartridgeSensor;
            });
            return result;
        }
        public int get_CapRecColor(ISessionContext sessionContext)
        {

            int result = default(int);
            Lock(sessionContext.Device, () =>
            {
                result = (int)ConcretizationDevice(sessionContext.Device).CapRecColor;
            });
            return result;
        }
        /// <summary>
        /// Mark-feed is the only capability in this class with no journal or slip counterpart. It
        /// follows the same int-cast path as the receipt color.
        /// </summary>
        public int get_CapRecMarkFeed(ISessionContext sessionContext)
        {

            int result = default(int);
            Lock(sessionContext.Device, () =>
            {
                result = (int)ConcretizationDevice(sessionContext.Device).CapRecMarkFeed;
            });
            return result;
        }
        /// <summary>
        /// Start of the slip-station capabilities, again bool copies through the lock. The set adds
        /// FullSlip and BothSidesPrint, which the other stations lack.
        /// </summary>
        public bool get_CapSlpPresent(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapSlpPresent;
            });
            return result;
        }
        public bool get_CapSlpFullSlip(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapSlpFullSlip;
            });
            return result;
        }
        public bool get_CapSlp2Color(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapSlp2Color;
            });
            return result;
        }
        public bool get_CapSlpBarCode(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapSlpBarCode;
            });
            return result;
        }
        public bool get_CapSlpBitmap(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapSlpBitmap;
            });
            return result;
        }
        public bool get_CapSlpBold(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapSlpBold;
            });
            return result;
        }
        public bool get_CapSlpDHigh(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapSlpDHigh;
            });
            return result;
        }
        public bool get_CapSlpDWide(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapSlpDWide;
            });
            return result;
        }
        public bool get_CapSlpDWideDHigh(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapSlpDWideDHigh;
            });
            return result;
        }
        public bool get_CapSlpEmptySensor(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapSlpEmptySensor;
            });
            return result;
        }
        public bool get_CapSlpItalic(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapSlpItalic;
            });
            return result;
        }
        public bool get_CapSlpLeft90(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapSlpLeft90;
            });
            return result;
        }
        public bool get_CapSlpNearEndSensor(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapSlpNearEndSensor;
            });
            return result;
        }
        public bool get_CapSlpRight90(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapSlpRight90;
            });
            return result;
        }
        public bool get_CapSlpRotate180(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapSlpRotate180;
            });
            return result;
        }
        public bool get_CapSlpUnderline(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapSlpUnderline;
            });
            return result;
        }
        /// <summary>
        /// Both-sides printing is a slip-only capability. It is read the same way as the other slip
        /// flags.
        /// </summary>
        public bool get_CapSlpBothSidesPrint(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CapSlpBothSidesPrint;
            });
            return result;
        }
        /// <summary>
        /// The slip cartridge-sensor and color getters close the capability block with the same
        /// unchanged int cast used for journal and receipt.
        /// </summary>
        public int get_CapSlpCartridgeSensor(ISessionContext sessionContext)
        {

            int result = default(int);
            Lock(sessionContext.Device, () =>
            {
                result = (int)ConcretizationDevice(sessionContext.Device).CapSlpCartridgeSensor;
            });
            return result;
        }
        public int get_CapSlpColor(ISessionContext sessionContext)
        {

            int result = default(int);
            Lock(sessionContext.Device, () =>
            {
                result = (int)ConcretizationDevice(sessionContext.Device).CapSlpColor;
            });
            return result;
        }
        /// <summary>
        /// First read/write property. The getter and the setter below both go through Lock on the
        /// same device, so a read issued while the setter runs observes either the old value or the
        /// new one through that shared call.
        /// </summary>
        public bool get_AsyncMode(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).AsyncMode;
            });
            return result;
        }
        /// <summary>
        /// The new value is written straight to the device object with no check in this layer. It
        /// is stored on the object ConcretizationDevice returns, not on the session context.
        /// </summary>
        public void set_AsyncMode(ISessionContext sessionContext , bool AsyncMode)
        {

            Lock(sessionContext.Device, () =>
            {
                // The parameter shares its name with the device property, but the assignment
                // target is the device's property and the source is the incoming argument.
                ConcretizationDevice(sessionContext.Device).AsyncMode = AsyncMode;
            });
        }
        /// <summary>
        /// Reading converts the device's cartridge-notify value through Convert into the contract
        /// enum, the reverse of the direction used by the setter that follows.
        /// </summary>
        public UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeNotify get_CartridgeNotify(ISessionContext sessionContext)
        {

            UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeNotify result = default(UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeNotify);
            Lock(sessionContext.Device, () =>
            {
                // Convert is indexed with the device value and the result is cast to the contract
                // type. The same indexer serves both directions, selected by the type of the key
                // passed in.
                result = (UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeNotify)Convert[ConcretizationDevice(sessionContext.Device).CartridgeNotify];
            });
            return result;
        }
        /// <summary>
        /// Writing runs the conversion the other way. The contract value is looked up in Convert
        /// and cast to the Microsoft.PointOfService PrinterCartridgeNotify before it is assigned to
        /// the device.
        /// </summary>
        public void set_CartridgeNotify(ISessionContext sessionContext , UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeNotify CartridgeNotify)
        {

            Lock(sessionContext.Device, () =>
            {
                // If Convert yields a result that does not match the target type, the cast fails
                // inside the delegate. No partial assignment happens in that case, because the
                // cast is evaluated before the property is set.
                ConcretizationDevice(sessionContext.Device).CartridgeNotify = (PrinterCartridgeNotify)Convert[CartridgeNotify];
            });
        }
        /// <summary>
        /// The character set is exchanged as a plain int in both directions, with no Convert
        /// lookup.
        /// </summary>
        public int get_CharacterSet(ISessionContext sessionContext)
        {

            int result = default(int);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CharacterSet;
            });
            return result;
        }
        /// <summary>
        /// No range or membership check against get_CharacterSetList is done here. Any int the
        /// caller sends is handed to the device as is, and rejecting a set that is not listed is
        /// left to the device object.
        /// </summary>
        public void set_CharacterSet(ISessionContext sessionContext , int CharacterSet)
        {

            Lock(sessionContext.Device, () =>
            {
                // Assigned inside Lock, so get_CharacterSet calls through the same lock see either
                // the previous number or this one.
                ConcretizationDevice(sessionContext.Device).CharacterSet = CharacterSet;
            });
        }
        /// <summary>
        /// List getters build a new contract list on each call instead of returning the device's
        /// collection. A caller that modifies the returned list therefore does not change the
        /// device object's list.
        /// </summary>
        public UnifiedPOS.POSPrinter.V1_3.CharacterSetList get_CharacterSetList(ISessionContext sessionContext)
        {

            // The list is created before Lock, so if the delegate is not run the caller gets an
            // empty list rather than null.
            UnifiedPOS.POSPrinter.V1_3.CharacterSetList value = new UnifiedPOS.POSPrinter.V1_3.CharacterSetList();
            Lock(sessionContext.Device, () =>
            {
                // Elements are copied while the lock is held. The snapshot reflects the device
                // list at one point under the lock, not a mix of states across several calls.
                value.AddRange(ConcretizationDevice(sessionContext.Device).CharacterSetList);
            });
            return value;
        }
        /// <summary>
        /// Reads the live cover state as a bool, as opposed to the capability reported by
        /// get_CapCoverSensor.
        /// </summary>
        public bool get_CoverOpen(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).CoverOpen;
            });
            return result;
        }
        /// <summary>
        /// The error level, error station and error string are read through three separate Lock
        /// calls. A caller that reads all three may get values from different moments if the device
        /// updates between the calls.
        /// </summary>
        public UnifiedPOS.POSPrinter.V1_3.PrinterErrorLevel get_ErrorLevel(ISessionContext sessionContext)
        {

            UnifiedPOS.POSPrinter.V1_3.PrinterErrorLevel result = default(UnifiedPOS.POSPrinter.V1_3.PrinterErrorLevel);
            Lock(sessionContext.Device, () =>
            {
                // The error level goes through Convert into the contract PrinterErrorLevel, using
                // the same lookup-then-cast path as the character-set capability.
                result = (UnifiedPOS.POSPrinter.V1_3.PrinterErrorLevel)Convert[ConcretizationDevice(sessionContext.Device).ErrorLevel];
            });
            return result;
        }
        /// <summary>
        /// The error station is mapped through Convert into the contract's PrinterStation type
        /// rather than passed as a number.
        /// </summary>
        public UnifiedPOS.POSPrinter.V1_3.PrinterStation get_ErrorStation(ISessionContext sessionContext)
        {

            UnifiedPOS.POSPrinter.V1_3.PrinterStation result = default(UnifiedPOS.POSPrinter.V1_3.PrinterStation);
            Lock(sessionContext.Device, () =>
            {
                result = (UnifiedPOS.POSPrinter.V1_3.PrinterStation)Convert[ConcretizationDevice(sessionContext.Device).ErrorStation];
            });
            return result;
        }
        /// <summary>
        /// The string is returned as the device object holds it. The local starts as null, so null
        /// is returned if the delegate does not run.
        /// </summary>
        public string get_ErrorString(ISessionContext sessionContext)
        {

            string result = default(string);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).ErrorString;
            });
            return result;
        }
        /// <summary>
        /// Same copy-into-new-list pattern as get_CharacterSetList, here for typeface names.
        /// </summary>
        public UnifiedPOS.POSPrinter.V1_3.FontTypefaceList get_FontTypefaceList(ISessionContext sessionContext)
        {

            // Created outside the lock, so an empty list comes back if the delegate does not run.
            UnifiedPOS.POSPrinter.V1_3.FontTypefaceList value = new UnifiedPOS.POSPrinter.V1_3.FontTypefaceList();
            Lock(sessionContext.Device, () =>
            {
                value.AddRange(ConcretizationDevice(sessionContext.Device).FontTypefaceList);
            });
            return value;
        }
        /// <summary>
        /// FlagWhenIdle is a plain bool read and written directly on the device object.
        /// </summary>
        public bool get_FlagWhenIdle(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).FlagWhenIdle;
            });
            return result;
        }
        /// <summary>
        /// Stored on the device with no further action in this method. Anything that reacts to the
        /// flag lives on the device side.
        /// </summary>
        public void set_FlagWhenIdle(ISessionContext sessionContext , bool FlagWhenIdle)
        {

            Lock(sessionContext.Device, () =>
            {
                ConcretizationDevice(sessionContext.Device).FlagWhenIdle = FlagWhenIdle;
            });
        }
        /// <summary>
        /// The map-character-set getter and setter pass a bool straight through, mirroring the
        /// CapMapCharacterSet capability read earlier without checking it.
        /// </summary>
        public bool get_MapCharacterSet(ISessionContext sessionContext)
        {

            bool result = default(bool);
            Lock(sessionContext.Device, () =>
            {
                result = ConcretizationDevice(sessionContext.Device).MapCharacterSet;
            });
            return result;
        }
        /// <summary>
        /// Setting true is forwarded even if get_CapMapCharacterSet reports false, because this
        /// layer compares nothing.
        /// </summary>
        public void set_MapCharacterSet(ISessionContext sessionContext , bool MapCharacterSet)
        {

            Lock(sessionContext.Device, () =>
            {
                ConcretizationDevice(sessionContext.Device).MapCharacterSet = MapCharacterSet;
            });
        }
        /// <summary>
        /// MapMode is converted through Convert in both directions, like CartridgeNotify. The
        /// getter maps the device value into the contract enum.
        /// </summary>
        public UnifiedPOS.POSPrinter.V1_3.MapMode get_MapMode(ISessionContext sessionContext)
        {

            UnifiedPOS.POSPrinter.V1_3.MapMode result = default(UnifiedPOS.POSPrinter.V1_3.MapMode);
            Lock(sessionContext.Device, () =>
            {
                result = (UnifiedPOS.POSPrinter.V1_3.MapMode)Convert[ConcretizationDevice(sessionContext.Device).MapMode];
            });
            return result;
        }
        /// <summary>
        /// The contract MapMode is translated to Microsoft.PointOfService.MapMode before
        /// assignment. The type is fully qualified because the contract and the library both define
        /// a MapMode.
        /// </summary>
        public void set_MapMode(ISessionContext sessionContext , UnifiedPOS.POSPrinter.V1_3.MapMode MapMode)
        {

            Lock(sessionContext.Device, () =>
            {
                // The lookup and the cast both happen inside Lock, so a failed cast leaves the
                // device's previous MapMode in place.
                ConcretizationDevice(sessionContext.Device).MapMode = (Microsoft.PointOfService.MapMode)Convert[MapMode];
            });
        }
    }
}
