/*
 * Turns the POSPrinter service contract into remote calls, using one Begin/End method pair per
 * printer property or capability, on a channel class nested inside POSPrinterClient. Each Begin
 * method packs its parameters into an object array, with ConsumerID first and the rest in contract
 * order, and passes the array and the operation name to ChannelBase.BeginInvoke, which starts the
 * call and invokes the callback when it finishes. The caller then gives the IAsyncResult from
 * Begin to the End method of the same operation. That End method calls EndInvoke with the same
 * operation name and an empty array, and casts the reply to the contract's return type. Setter
 * operations have void End methods, which still complete the call.
 */
using System;
using System.ServiceModel;
namespace Silverlight_ConsumerLongPollingSample.POSPrinterService
{
    using System.ServiceModel.Channels;

    public partial class POSPrinterClient : System.ServiceModel.ClientBase<Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter>, Silverlight_ConsumerLongPollingSample.POSPrinterService.POSPrinter
    {
    private partial class POSPrinterClientChannel : ClientBase<POSPrinter>.ChannelBase<POSPrinter>, POSPrinter
    {
        /// <summary>
        /// Starts the GetFontTypefaceList operation for the given consumer without blocking. The
        /// callback runs when the reply is ready, and asyncState is passed through untouched so the
        /// caller can recognise the call there.
        /// </summary>
        public IAsyncResult BeginGetFontTypefaceList(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            // The array length must equal the number of input parameters the operation declares.
            // Here that is one: ConsumerID goes in slot 0.
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            // The operation name is matched at runtime against the contract, so a typo here
            // compiles but fails only when the call is made. Begin and End of one pair must use
            // the identical string.
            IAsyncResult _result = base.BeginInvoke("GetFontTypefaceList", _args, callback, asyncState);
            // This IAsyncResult is the only handle to the pending call. It must later be given to
            // EndGetFontTypefaceList, either directly or from inside the callback.
            return _result;
        }

        /// <summary>
        /// Finishes a GetFontTypefaceList call started by BeginGetFontTypefaceList and returns the
        /// decoded reply. If the call ended in a fault or communication error, EndInvoke raises it
        /// here rather than in Begin.
        /// </summary>
        public Silverlight_ConsumerLongPollingSample.POSPrinterService.FontTypefaceList EndGetFontTypefaceList(IAsyncResult result)
        {
            // The operation has no out or ref parameters, so EndInvoke gets an empty array to copy
            // them into. A non-empty array would not match the contract.
            object[] _args = new object[0];
            // FontTypefaceList is cast rather than unboxed. A null reply would therefore pass
            // through as null rather than throw at this cast.
            Silverlight_ConsumerLongPollingSample.POSPrinterService.FontTypefaceList _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.FontTypefaceList)(base.EndInvoke("GetFontTypefaceList", _args, result)));
            return _result;
        }

        /// <summary>
        /// Sends GetFlagWhenIdle with ConsumerID as its sole argument. The Begin methods in this
        /// class all follow the same pattern: array, BeginInvoke, return the handle.
        /// </summary>
        public IAsyncResult BeginGetFlagWhenIdle(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetFlagWhenIdle", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Completes GetFlagWhenIdle and returns the flag. The cast unboxes, so the reply object
        /// must be exactly a boxed bool; any other type throws InvalidCastException at this line.
        /// </summary>
        public bool EndGetFlagWhenIdle(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetFlagWhenIdle", _args, result)));
            return _result;
        }

        /// <summary>
        /// Starts SetFlagWhenIdle, which carries two inputs. Their positions in the array have to
        /// follow the contract's parameter order, not the order they happen to be named.
        /// </summary>
        public IAsyncResult BeginSetFlagWhenIdle(string ConsumerID, bool FlagWhenIdle, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[2];
            // Slot 0 is ConsumerID, the same leading position used by every Begin method in this
            // class.
            _args[0] = ConsumerID;
            // The bool is boxed into the object array. Swapping it with slot 0 would compile but
            // send mismatched values.
            _args[1] = FlagWhenIdle;
            IAsyncResult _result = base.BeginInvoke("SetFlagWhenIdle", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Even though the operation returns nothing, this End call is needed to complete the
        /// exchange and to surface any fault the service reported.
        /// </summary>
        public void EndSetFlagWhenIdle(IAsyncResult result)
        {
            object[] _args = new object[0];
            // The return value of EndInvoke is discarded because SetFlagWhenIdle is void in the
            // contract.
            base.EndInvoke("SetFlagWhenIdle", _args, result);
        }

        /// <summary>
        /// Queries MapCharacterSet for the given consumer. The reply is read through
        /// EndGetMapCharacterSet.
        /// </summary>
        public IAsyncResult BeginGetMapCharacterSet(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetMapCharacterSet", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Unboxes the MapCharacterSet reply as bool. It uses the same operation name string as
        /// BeginGetMapCharacterSet, which the pairing requires.
        /// </summary>
        public bool EndGetMapCharacterSet(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetMapCharacterSet", _args, result)));
            return _result;
        }

        /// <summary>
        /// Sends the new MapCharacterSet value after ConsumerID, in a two-element array like the
        /// other setters.
        /// </summary>
        public IAsyncResult BeginSetMapCharacterSet(string ConsumerID, bool MapCharacterSet, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[2];
            _args[0] = ConsumerID;
            _args[1] = MapCharacterSet;
            IAsyncResult _result = base.BeginInvoke("SetMapCharacterSet", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Ends SetMapCharacterSet. A failure on the service side becomes an exception here, not in
        /// the Begin call.
        /// </summary>
        public void EndSetMapCharacterSet(IAsyncResult result)
        {
            object[] _args = new object[0];
            base.EndInvoke("SetMapCharacterSet", _args, result);
        }

        /// <summary>
        /// Requests GetMapMode. The result comes back as the contract's MapMode enum through the
        /// matching End method.
        /// </summary>
        public IAsyncResult BeginGetMapMode(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetMapMode", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Completes GetMapMode and returns the enum value.
        /// </summary>
        public Silverlight_ConsumerLongPollingSample.POSPrinterService.MapMode EndGetMapMode(IAsyncResult result)
        {
            object[] _args = new object[0];
            // Unboxing to an enum requires the boxed value to be that enum or its underlying
            // integer type. A numeric value with no named member is still accepted, because the
            // cast does not check range.
            Silverlight_ConsumerLongPollingSample.POSPrinterService.MapMode _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.MapMode)(base.EndInvoke("GetMapMode", _args, result)));
            return _result;
        }

        /// <summary>
        /// Sends SetMapMode with the MapMode value in slot 1. The enum is boxed, keeping its enum
        /// type inside the object array.
        /// </summary>
        public IAsyncResult BeginSetMapMode(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.MapMode MapMode, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[2];
            _args[0] = ConsumerID;
            _args[1] = MapMode;
            IAsyncResult _result = base.BeginInvoke("SetMapMode", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Finishes SetMapMode. Call it once per Begin with that call's IAsyncResult.
        /// </summary>
        public void EndSetMapMode(IAsyncResult result)
        {
            object[] _args = new object[0];
            base.EndInvoke("SetMapMode", _args, result);
        }

        /// <summary>
        /// Asks for GetPageModeArea. The End method returns the reply as a Point.
        /// </summary>
        public IAsyncResult BeginGetPageModeArea(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetPageModeArea", _args, callback, asyncState);
            return _result;
        }

        public Silverlight_ConsumerLongPollingSample.POSPrinterService.Point EndGetPageModeArea(IAsyncResult result)
        {
            object[] _args = new object[0];
            // Casts the reply to the contract's Point type; it does not unbox to a primitive type.
            Silverlight_ConsumerLongPollingSample.POSPrinterService.Point _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.Point)(base.EndInvoke("GetPageModeArea", _args, result)));
            return _result;
        }

        /// <summary>
        /// Starts GetPageModeDescriptor, passing only ConsumerID.
        /// </summary>
        public IAsyncResult BeginGetPageModeDescriptor(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetPageModeDescriptor", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Returns the descriptor as an int. Its meaning is defined by the service, and no decoding
        /// happens here.
        /// </summary>
        public int EndGetPageModeDescriptor(IAsyncResult result)
        {
            object[] _args = new object[0];
            // Unboxing requires an exact boxed int. A reply of another numeric width would throw
            // InvalidCastException rather than convert.
            int _result = ((int)(base.EndInvoke("GetPageModeDescriptor", _args, result)));
            return _result;
        }

        /// <summary>
        /// Starts the getter half of the PageModeHorizontalPosition pair. The setter pair follows
        /// below.
        /// </summary>
        public IAsyncResult BeginGetPageModeHorizontalPosition(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetPageModeHorizontalPosition", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Completes GetPageModeHorizontalPosition with the same int unboxing rule as the other int
        /// getters.
        /// </summary>
        public int EndGetPageModeHorizontalPosition(IAsyncResult result)
        {
            object[] _args = new object[0];
            int _result = ((int)(base.EndInvoke("GetPageModeHorizontalPosition", _args, result)));
            return _result;
        }

        /// <summary>
        /// Sends a new PageModeHorizontalPosition. No range check is done on the client; the int is
        /// forwarded as given.
        /// </summary>
        public IAsyncResult BeginSetPageModeHorizontalPosition(string ConsumerID, int PageModeHorizontalPosition, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[2];
            _args[0] = ConsumerID;
            // The int is boxed into slot 1 after ConsumerID in slot 0.
            _args[1] = PageModeHorizontalPosition;
            IAsyncResult _result = base.BeginInvoke("SetPageModeHorizontalPosition", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Completes SetPageModeHorizontalPosition and rethrows any error the call produced.
        /// </summary>
        public void EndSetPageModeHorizontalPosition(IAsyncResult result)
        {
            object[] _args = new object[0];
            base.EndInvoke("SetPageModeHorizontalPosition", _args, result);
        }

        /// <summary>
        /// Reads the page-mode print area. The End method returns it as a Rectangle.
        /// </summary>
        public IAsyncResult BeginGetPageModePrintArea(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetPageModePrintArea", _args, callback, asyncState);
            return _result;
        }

        public Silverlight_ConsumerLongPollingSample.POSPrinterService.Rectangle EndGetPageModePrintArea(IAsyncResult result)
        {
            object[] _args = new object[0];
            // The reply is cast to the contract's Rectangle type, not to any UI framework's
            // rectangle type.
            Silverlight_ConsumerLongPollingSample.POSPrinterService.Rectangle _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.Rectangle)(base.EndInvoke("GetPageModePrintArea", _args, result)));
            return _result;
        }

        /// <summary>
        /// Sends a Rectangle as the new print area. The object is placed in the array and
        /// serialized when BeginInvoke sends it.
        /// </summary>
        public IAsyncResult BeginSetPageModePrintArea(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.Rectangle PageModePrintArea, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[2];
            _args[0] = ConsumerID;
            _args[1] = PageModePrintArea;
            IAsyncResult _result = base.BeginInvoke("SetPageModePrintArea", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Completes SetPageModePrintArea. EndInvoke must receive the IAsyncResult from this
        /// operation's own Begin call.
        /// </summary>
        public void EndSetPageModePrintArea(IAsyncResult result)
        {
            object[] _args = new object[0];
            base.EndInvoke("SetPageModePrintArea", _args, result);
        }

        /// <summary>
        /// Requests the current page-mode print direction. The result is read through
        /// EndGetPageModePrintDirection.
        /// </summary>
        public IAsyncResult BeginGetPageModePrintDirection(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetPageModePrintDirection", _args, callback, asyncState);
            return _result;
        }

        public Silverlight_ConsumerLongPollingSample.POSPrinterService.PageModePrintDirection EndGetPageModePrintDirection(IAsyncResult result)
        {
            object[] _args = new object[0];
            // Unboxes the reply to the PageModePrintDirection enum, with the same rule as MapMode:
            // the enum or its underlying type is accepted.
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PageModePrintDirection _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PageModePrintDirection)(base.EndInvoke("GetPageModePrintDirection", _args, result)));
            return _result;
        }

        /// <summary>
        /// Sends the new direction as a boxed enum after ConsumerID.
        /// </summary>
        public IAsyncResult BeginSetPageModePrintDirection(string ConsumerID, Silverlight_ConsumerLongPollingSample.POSPrinterService.PageModePrintDirection PageModePrintDirection, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[2];
            _args[0] = ConsumerID;
            _args[1] = PageModePrintDirection;
            IAsyncResult _result = base.BeginInvoke("SetPageModePrintDirection", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Finishes SetPageModePrintDirection. Exceptions from the call appear here.
        /// </summary>
        public void EndSetPageModePrintDirection(IAsyncResult result)
        {
            object[] _args = new object[0];
            base.EndInvoke("SetPageModePrintDirection", _args, result);
        }

        /// <summary>
        /// Starts GetPageModeStation. The reply is the PrinterStation enum.
        /// </summary>
        public IAsyncResult BeginGetPageModeStation(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetPageModeStation", _args, callback, asyncState);
            return _result;
        }

        public Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation EndGetPageModeStation(IAsyncResult result)
        {
            object[] _args = new object[0];
            // Unboxes the station value. A reply of any other type throws InvalidCastException
            // here.
            Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation _result = ((Silverlight_ConsumerLongPollingSample.POSPrinterService.PrinterStation)(base.EndInvoke("GetPageModeStation", _args, result)));
            return _result;
        }

        /// <summary>
        /// From here down the methods query capability values. Each one sends only ConsumerID and
        /// returns a bool or an int through its End method.
        /// </summary>
        public IAsyncResult BeginGetCapRecRotate180(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapRecRotate180", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Returns the GetCapRecRotate180 capability, unboxed from the reply as bool.
        /// </summary>
        public bool EndGetCapRecRotate180(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapRecRotate180", _args, result)));
            return _result;
        }

        /// <summary>
        /// Starts GetCapRecStamp, using the same single-argument shape as the other capability
        /// queries.
        /// </summary>
        public IAsyncResult BeginGetCapRecStamp(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapRecStamp", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Completes GetCapRecStamp and returns its bool.
        /// </summary>
        public bool EndGetCapRecStamp(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapRecStamp", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapRecUnderline(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapRecUnderline", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Completes GetCapRecUnderline; its string matches the one used in
        /// BeginGetCapRecUnderline.
        /// </summary>
        public bool EndGetCapRecUnderline(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapRecUnderline", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapRecCartridgeSensor(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapRecCartridgeSensor", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Unlike the bool capabilities, GetCapRecCartridgeSensor returns int. The cast here must
        /// follow the contract's type, or unboxing fails.
        /// </summary>
        public int EndGetCapRecCartridgeSensor(IAsyncResult result)
        {
            object[] _args = new object[0];
            int _result = ((int)(base.EndInvoke("GetCapRecCartridgeSensor", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapRecColor(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapRecColor", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Returns GetCapRecColor as an int value. This method passes it through without
        /// interpreting it.
        /// </summary>
        public int EndGetCapRecColor(IAsyncResult result)
        {
            object[] _args = new object[0];
            int _result = ((int)(base.EndInvoke("GetCapRecColor", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapRecMarkFeed(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapRecMarkFeed", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Completes GetCapRecMarkFeed, also typed int.
        /// </summary>
        public int EndGetCapRecMarkFeed(IAsyncResult result)
        {
            object[] _args = new object[0];
            int _result = ((int)(base.EndInvoke("GetCapRecMarkFeed", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapRecPageMode(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapRecPageMode", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Returns GetCapRecPageMode as bool, which is the Rec counterpart of GetCapSlpPageMode
        /// further down.
        /// </summary>
        public bool EndGetCapRecPageMode(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapRecPageMode", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapRecRuledLine(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapRecRuledLine", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// GetCapRecRuledLine returns int, so its End method unboxes to int rather than bool.
        /// </summary>
        public int EndGetCapRecRuledLine(IAsyncResult result)
        {
            object[] _args = new object[0];
            int _result = ((int)(base.EndInvoke("GetCapRecRuledLine", _args, result)));
            return _result;
        }

        /// <summary>
        /// Starts the Slp capability queries, beginning with GetCapSlpPresent. They follow the same
        /// Begin/End shape as the Rec ones.
        /// </summary>
        public IAsyncResult BeginGetCapSlpPresent(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpPresent", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Completes GetCapSlpPresent and returns its bool.
        /// </summary>
        public bool EndGetCapSlpPresent(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapSlpPresent", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlpFullslip(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpFullslip", _args, callback, asyncState);
            return _result;
        }

        public bool EndGetCapSlpFullslip(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapSlpFullslip", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlp2Color(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlp2Color", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Returns GetCapSlp2Color as bool. The name in EndInvoke must keep the digit exactly as
        /// written in the contract.
        /// </summary>
        public bool EndGetCapSlp2Color(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapSlp2Color", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlpBarCode(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpBarCode", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Completes GetCapSlpBarCode with the usual bool unboxing.
        /// </summary>
        public bool EndGetCapSlpBarCode(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapSlpBarCode", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlpBitmap(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpBitmap", _args, callback, asyncState);
            return _result;
        }

        public bool EndGetCapSlpBitmap(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapSlpBitmap", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlpBold(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpBold", _args, callback, asyncState);
            return _result;
        }

        public bool EndGetCapSlpBold(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapSlpBold", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlpDhigh(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpDhigh", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Completes GetCapSlpDhigh. As with every End method, a result from another operation's
        /// Begin must not be passed in.
        /// </summary>
        public bool EndGetCapSlpDhigh(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapSlpDhigh", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlpDwide(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpDwide", _args, callback, asyncState);
            return _result;
        }

        public bool EndGetCapSlpDwide(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapSlpDwide", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlpDwideDhigh(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpDwideDhigh", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// GetCapSlpDwideDhigh is a separate operation from the Dwide and Dhigh queries and has its
        /// own Begin/End pair.
        /// </summary>
        public bool EndGetCapSlpDwideDhigh(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapSlpDwideDhigh", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlpEmptySensor(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpEmptySensor", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Returns GetCapSlpEmptySensor as bool, whereas the CartridgeSensor queries use int.
        /// </summary>
        public bool EndGetCapSlpEmptySensor(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapSlpEmptySensor", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlpItalic(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpItalic", _args, callback, asyncState);
            return _result;
        }

        public bool EndGetCapSlpItalic(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapSlpItalic", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlpLeft90(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpLeft90", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Completes GetCapSlpLeft90. The Right90 and Rotate180 pairs below follow the same form.
        /// </summary>
        public bool EndGetCapSlpLeft90(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapSlpLeft90", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlpNearEndSensor(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpNearEndSensor", _args, callback, asyncState);
            return _result;
        }

        public bool EndGetCapSlpNearEndSensor(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapSlpNearEndSensor", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlpRight90(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpRight90", _args, callback, asyncState);
            return _result;
        }

        public bool EndGetCapSlpRight90(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapSlpRight90", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlpRotate180(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpRotate180", _args, callback, asyncState);
            return _result;
        }

        public bool EndGetCapSlpRotate180(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapSlpRotate180", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlpUnderline(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpUnderline", _args, callback, asyncState);
            return _result;
        }

        public bool EndGetCapSlpUnderline(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapSlpUnderline", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlpBothSidesPrint(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpBothSidesPrint", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Returns GetCapSlpBothSidesPrint as bool.
        /// </summary>
        public bool EndGetCapSlpBothSidesPrint(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapSlpBothSidesPrint", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlpCartridgeSensor(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpCartridgeSensor", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// GetCapSlpCartridgeSensor is int-typed, mirroring the Rec version above.
        /// </summary>
        public int EndGetCapSlpCartridgeSensor(IAsyncResult result)
        {
            object[] _args = new object[0];
            int _result = ((int)(base.EndInvoke("GetCapSlpCartridgeSensor", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlpColor(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpColor", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Returns GetCapSlpColor as int, with the same exact-type unboxing rule as the other int
        /// getters.
        /// </summary>
        public int EndGetCapSlpColor(IAsyncResult result)
        {
            object[] _args = new object[0];
            int _result = ((int)(base.EndInvoke("GetCapSlpColor", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapSlpPageMode(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapSlpPageMode", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Completes GetCapSlpPageMode with a bool result.
        /// </summary>
        public bool EndGetCapSlpPageMode(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapSlpPageMode", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapMapCharacterSet(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapMapCharacterSet", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// GetCapMapCharacterSet has no station prefix. It is a separate operation from the
        /// MapCharacterSet property getter above.
        /// </summary>
        public bool EndGetCapMapCharacterSet(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapMapCharacterSet", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapTransaction(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapTransaction", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Returns GetCapTransaction as bool.
        /// </summary>
        public bool EndGetCapTransaction(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapTransaction", _args, result)));
            return _result;
        }

        /// <summary>
        /// Starts the Jrn capability queries, beginning with GetCapJrnPresent. They are sent in the
        /// same way as the Rec and Slp ones.
        /// </summary>
        public IAsyncResult BeginGetCapJrnPresent(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapJrnPresent", _args, callback, asyncState);
            return _result;
        }

        public bool EndGetCapJrnPresent(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapJrnPresent", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapJrn2Color(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapJrn2Color", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Completes GetCapJrn2Color, which returns bool.
        /// </summary>
        public bool EndGetCapJrn2Color(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapJrn2Color", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapJrnBold(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapJrnBold", _args, callback, asyncState);
            return _result;
        }

        public bool EndGetCapJrnBold(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapJrnBold", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapJrnDhigh(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapJrnDhigh", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Returns GetCapJrnDhigh. Like every End call, it blocks if the reply has not yet arrived
        /// when it is called.
        /// </summary>
        public bool EndGetCapJrnDhigh(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapJrnDhigh", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapJrnDwide(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapJrnDwide", _args, callback, asyncState);
            return _result;
        }

        public bool EndGetCapJrnDwide(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapJrnDwide", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapJrnDwideDhigh(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapJrnDwideDhigh", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Completes GetCapJrnDwideDhigh, a separate operation from its single-dimension siblings.
        /// </summary>
        public bool EndGetCapJrnDwideDhigh(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapJrnDwideDhigh", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapJrnEmptySensor(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapJrnEmptySensor", _args, callback, asyncState);
            return _result;
        }

        public bool EndGetCapJrnEmptySensor(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapJrnEmptySensor", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapJrnItalic(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapJrnItalic", _args, callback, asyncState);
            return _result;
        }

        public bool EndGetCapJrnItalic(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapJrnItalic", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapJrnNearEndSensor(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapJrnNearEndSensor", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Returns GetCapJrnNearEndSensor as bool.
        /// </summary>
        public bool EndGetCapJrnNearEndSensor(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapJrnNearEndSensor", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapJrnUnderline(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapJrnUnderline", _args, callback, asyncState);
            return _result;
        }

        public bool EndGetCapJrnUnderline(IAsyncResult result)
        {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("GetCapJrnUnderline", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapJrnCartridgeSensor(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapJrnCartridgeSensor", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// GetCapJrnCartridgeSensor returns int, as it does for the Rec and Slp stations.
        /// </summary>
        public int EndGetCapJrnCartridgeSensor(IAsyncResult result)
        {
            object[] _args = new object[0];
            int _result = ((int)(base.EndInvoke("GetCapJrnCartridgeSensor", _args, result)));
            return _result;
        }

        public IAsyncResult BeginGetCapJrnColor(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapJrnColor", _args, callback, asyncState);
            return _result;
        }

        /// <summary>
        /// Returns GetCapJrnColor as int.
        /// </summary>
        public int EndGetCapJrnColor(IAsyncResult result)
        {
            object[] _args = new object[0];
            int _result = ((int)(base.EndInvoke("GetCapJrnColor", _args, result)));
            return _result;
        }

        /// <summary>
        /// Starts GetCapRecPresent with ConsumerID as its only argument. The returned IAsyncResult
        /// is the handle the caller keeps for reading the result.
        /// </summary>
        public IAsyncResult BeginGetCapRecPresent(string ConsumerID, AsyncCallback callback, object asyncState)
        {
            object[] _args = new object[1];
            _args[0] = ConsumerID;
            IAsyncResult _result = base.BeginInvoke("GetCapRecPresent", _args, callback, asyncState);
            return _result;
        }
    }
    }
}
