namespace TorteRo.LineDisplay
{
    using System;
    using Microsoft.PointOfService;
    using System.ServiceModel;
    using UnifiedPOS.LineDisplay.V1_3;
    using TorteRo.Common;
    using ControlState = UnifiedPOS.LineDisplay.V1_3.ControlState;
    using PowerState = UnifiedPOS.LineDisplay.V1_3.PowerState;
    using PowerNotification = UnifiedPOS.LineDisplay.V1_3.PowerNotification;
    using PowerReporting = UnifiedPOS.LineDisplay.V1_3.PowerReporting;
    using DisplayMarqueeFormat = UnifiedPOS.LineDisplay.V1_3.DisplayMarqueeFormat;
    using DisplayMarqueeType = UnifiedPOS.LineDisplay.V1_3.DisplayMarqueeType;
    using RangeOfCharacters = UnifiedPOS.LineDisplay.V1_3.RangeOfCharacters;
    using DisplayScreenMode = UnifiedPOS.LineDisplay.V1_3.DisplayScreenMode;

    /// <summary>
    /// LineDisplay Service Provider Behavior
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Single, Namespace = "http://TorteRo")]
    public partial class LineDisplayServiceProviderBehaviorCore : ServiceProviderBehavior, UnifiedPOS.LineDisplay.V1_3.LineDisplay, IDisposable
    {
        #region LineDisplay IF METHODS :: BlinkRate(Property)

        #region LineDisplay::BlinkRate(Prop),int BlinkRate { get; set; }
        /// <summary>
        /// BlinkRate(Property) Get method 
        /// </summary>
        /// <param name="BlinkRate">int</param>
        /// <returns></returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.BlinkRate()
        {
            // The lambda passed to inputBackgroundDelegate has no return value, so the result
            // travels back through this captured local; starting at 0 means the getter reports 0
            // if the lambda has not assigned it before inputBackgroundDelegate returns.
            int value = 0;

            // ConcretizationDevice(sessionContext.Device) is evaluated inside the lambda, so the
            // device read is whichever one sessionContext holds when the lambda runs, not when the
            // getter was entered.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).BlinkRate; });

            // The captured local is read only after inputBackgroundDelegate has returned, which is
            // what lets the lambda's assignment reach the caller.
            return value;
        }

        /// <summary>
        /// BlinkRate(Property) Set method 
        /// </summary>
        /// <param name="BlinkRate">int</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.BlinkRate(int BlinkRate)
        {
            // The BlinkRate argument is captured by the lambda and written to the device
            // unchanged, with no range check in this method. Property setters are not guarded by
            // contextInstanceID, so unlike the command methods a queued write still runs after an
            // intervening Claim or Release.
            inputBackgroundDelegate(() => { ConcretizationDevice(sessionContext.Device).BlinkRate = BlinkRate; });

            // Nothing to return
            return;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: BlinkRate(Property)

        #region LineDisplay IF METHODS :: CharacterSet(Property)

        #region LineDisplay::CharacterSet(Prop),int CharacterSet { get; set; }
        /// <summary>
        /// CharacterSet(Property) Get method 
        /// </summary>
        /// <param name="CharacterSet">int</param>
        /// <returns></returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.CharacterSet()
        {
            // Default 0 is what the caller receives if the lambda leaves the captured local
            // untouched.
            int value = 0;

            // Reads the device's current CharacterSet inside the background lambda, the same
            // pattern every getter in this part follows.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).CharacterSet; });

            // Returns the value assigned by the lambda, or the starting 0 if there was none.
            return value;
        }

        /// <summary>
        /// CharacterSet(Property) Set method 
        /// </summary>
        /// <param name="CharacterSet">int</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.CharacterSet(int CharacterSet)
        {
            // Forwards the caller's number to the device as given; this method does not check it
            // against CharacterSetList, so any rejection of an unlisted set can only come from the
            // device property.
            inputBackgroundDelegate(() => { ConcretizationDevice(sessionContext.Device).CharacterSet = CharacterSet; });

            // Nothing to return
            return;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: CharacterSet(Property)

        #region LineDisplay IF METHODS :: CharacterSetList(Property)

        #region LineDisplay::CharacterSetList(Prop),CharacterSetList CharacterSetList { get; }
        /// <summary>
        /// CharacterSetList(Property) Get method 
        /// </summary>
        /// <returns>CharacterSetList</returns>
        CharacterSetList UnifiedPOS.LineDisplay.V1_3.LineDisplay.CharacterSetList()
        {
            // A new list is built on every call, so each caller gets its own collection, and the
            // caller sees an empty list rather than null if the lambda adds nothing.
            CharacterSetList value = new CharacterSetList();

            // AddRange copies the device's entries into the contract list in their existing order;
            // the list returned is this new one, never the device's own collection.
            inputBackgroundDelegate(() => { value.AddRange(ConcretizationDevice(sessionContext.Device).CharacterSetList); });

            // The collection is returned after inputBackgroundDelegate comes back, so it holds
            // whatever the lambda appended up to that point.
            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: CharacterSetList(Property)

        #region LineDisplay IF METHODS :: Columns(Property)

        #region LineDisplay::Columns(Prop),int Columns { get; }
        /// <summary>
        /// Columns(Property) Get method 
        /// </summary>
        /// <returns>int</returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.Columns()
        {
            // Read-only property in this contract, so only a getter is implemented; 0 is returned
            // if the lambda does not assign.
            int value = 0;

            // Reads Columns from the device; no setter exists here.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).Columns; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: Columns(Property)
        
        #region LineDisplay IF METHODS :: CurrentWindow(Property)

        #region LineDisplay::CurrentWindow(Prop),int CurrentWindow { get; set; }
        /// <summary>
        /// CurrentWindow(Property) Get method 
        /// </summary>
        /// <param name="CurrentWindow">int</param>
        /// <returns></returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.CurrentWindow()
        {
            // Same capture pattern as the other getters: 0 stands until the lambda assigns it.
            int value = 0;

            // Reads CurrentWindow from the session's device inside the background lambda.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).CurrentWindow; });

            return value;
        }

        /// <summary>
        /// CurrentWindow(Property) Set method 
        /// </summary>
        /// <param name="CurrentWindow">int</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.CurrentWindow(int CurrentWindow)
        {
            // Selects the window number given by the caller; it is not compared with DeviceWindows
            // in this method, so an out-of-range number reaches the device property unchanged.
            inputBackgroundDelegate(() => { ConcretizationDevice(sessionContext.Device).CurrentWindow = CurrentWindow; });

            // Nothing to return
            return;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: CurrentWindow(Property)

        #region LineDisplay IF METHODS :: CursorColumn(Property)

        #region LineDisplay::CursorColumn(Prop),int CursorColumn { get; set; }
        /// <summary>
        /// CursorColumn(Property) Get method 
        /// </summary>
        /// <param name="CursorColumn">int</param>
        /// <returns></returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.CursorColumn()
        {
            // Starts at 0 so an unassigned read yields 0.
            int value = 0;

            // Reads the cursor column from the device at the moment the lambda runs.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).CursorColumn; });

            return value;
        }

        /// <summary>
        /// CursorColumn(Property) Set method 
        /// </summary>
        /// <param name="CursorColumn">int</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.CursorColumn(int CursorColumn)
        {
            // The column is written to the device as received, with no bounds check against
            // Columns in this method.
            inputBackgroundDelegate(() => { ConcretizationDevice(sessionContext.Device).CursorColumn = CursorColumn; });

            // Nothing to return
            return;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: CursorColumn(Property)
        
        #region LineDisplay IF METHODS :: CursorRow(Property)

        #region LineDisplay::CursorRow(Prop),int CursorRow { get; set; }
        /// <summary>
        /// CursorRow(Property) Get method 
        /// </summary>
        /// <param name="CursorRow">int</param>
        /// <returns></returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.CursorRow()
        {
            // Starts at 0 so an unassigned read yields 0.
            int value = 0;

            // Reads the cursor row from the device at the moment the lambda runs.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).CursorRow; });

            return value;
        }

        /// <summary>
        /// CursorRow(Property) Set method 
        /// </summary>
        /// <param name="CursorRow">int</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.CursorRow(int CursorRow)
        {
            // The row is written as received; no comparison with Rows is made here.
            inputBackgroundDelegate(() => { ConcretizationDevice(sessionContext.Device).CursorRow = CursorRow; });

            // Nothing to return
            return;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: CursorRow(Property)
        
        #region LineDisplay IF METHODS :: CursorType(Property)

        #region LineDisplay::CursorType(Prop),int CursorType { get; set; }
        /// <summary>
        /// CursorType(Property) Get method 
        /// </summary>
        /// <param name="CursorType">int</param>
        /// <returns></returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.CursorType()
        {
            // The contract exposes CursorType as a plain int, so the local is an int rather than
            // the platform enum.
            int value = 0;

            // The device's DisplayCursors value is cast to int, so its numeric value passes
            // straight through: a member whose value is 2 is returned to the caller as 2.
            inputBackgroundDelegate(() => { value = (int)ConcretizationDevice(sessionContext.Device).CursorType; });

            return value;
        }

        /// <summary>
        /// CursorType(Property) Set method 
        /// </summary>
        /// <param name="CursorType">int</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.CursorType(int CursorType)
        {
            // The caller's int is cast directly to DisplayCursors without checking that it names a
            // defined member, so a number such as 99 still reaches the device as
            // (DisplayCursors)99.
            inputBackgroundDelegate(() => { ConcretizationDevice(sessionContext.Device).CursorType = (DisplayCursors)CursorType; });

            // Nothing to return
            return;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: CursorType(Property)

        #region LineDisplay IF METHODS :: CursorUpdate(Property)

        #region LineDisplay::CursorUpdate(Prop),bool CursorUpdate { get; set; }
        /// <summary>
        /// CursorUpdate(Property) Get method 
        /// </summary>
        /// <param name="CursorUpdate">bool</param>
        /// <returns></returns>
        bool UnifiedPOS.LineDisplay.V1_3.LineDisplay.CursorUpdate()
        {
            // Starts false, which is what the caller sees if the lambda never assigns the local.
            bool value = false;

            // Reads the device's CursorUpdate flag inside the background lambda.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).CursorUpdate; });

            return value;
        }

        /// <summary>
        /// CursorUpdate(Property) Set method 
        /// </summary>
        /// <param name="CursorUpdate">bool</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.CursorUpdate(bool CursorUpdate)
        {
            // Writes the flag to the device unchanged.
            inputBackgroundDelegate(() => { ConcretizationDevice(sessionContext.Device).CursorUpdate = CursorUpdate; });

            // Nothing to return
            return;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: CursorUpdate(Property)

        #region LineDisplay IF METHODS :: CustomGlyphList(Property)

        #region LineDisplay::CustomGlyphList(Prop),CustomGlyphList CustomGlyphList { get; }
        /// <summary>
        /// CustomGlyphList(Property) Get method 
        /// </summary>
        /// <returns>CustomGlyphList</returns>
        CustomGlyphList UnifiedPOS.LineDisplay.V1_3.LineDisplay.CustomGlyphList()
        {
            // A new contract list is created per call; if the lambda adds nothing the caller
            // receives it empty, not null.
            CustomGlyphList value = new CustomGlyphList();

            // The whole conversion runs inside one lambda so the device array is read and copied
            // in a single pass on the background path.
            inputBackgroundDelegate(() =>
                {
                    // The device returns Microsoft.PointOfService.RangeOfCharacters items, which
                    // have to be rebuilt because the alias at the top of the file makes the short
                    // name RangeOfCharacters mean the contract type.
                    Microsoft.PointOfService.RangeOfCharacters[] rCharArray = ConcretizationDevice(sessionContext.Device).CustomGlyphList;

                    // One contract entry is produced per device range, in array order; an empty
                    // array gives an empty list.
                    foreach (Microsoft.PointOfService.RangeOfCharacters rChar in rCharArray)
                    {
                        // Each item is a fresh contract object, so the caller holds no reference
                        // to the device's range objects.
                        RangeOfCharacters retRChar = new RangeOfCharacters();
                        // From and To are cast to int as they are copied, so a device range of
                        // From 32, To 127 becomes a contract item with From 32 and To 127.
                        retRChar.From = (int)rChar.From;
                        retRChar.To = (int)rChar.To;
                        // Appending inside the loop keeps the contract list in the same order as
                        // the device array.
                        value.Add(retRChar);
                    }
                });

            // Returns the converted ranges once inputBackgroundDelegate has come back.
            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: CustomGlyphList(Property)

        #region LineDisplay IF METHODS :: DeviceBrightness(Property)

        #region LineDisplay::DeviceBrightness(Prop),int DeviceBrightness { get; set; }
        /// <summary>
        /// DeviceBrightness(Property) Get method 
        /// </summary>
        /// <param name="DeviceBrightness">int</param>
        /// <returns></returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.DeviceBrightness()
        {
            // Starts at 0 so an unassigned read yields 0.
            int value = 0;

            // Reads DeviceBrightness from the device inside the background lambda.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).DeviceBrightness; });

            return value;
        }

        /// <summary>
        /// DeviceBrightness(Property) Set method 
        /// </summary>
        /// <param name="DeviceBrightness">int</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.DeviceBrightness(int DeviceBrightness)
        {
            // The brightness number is forwarded as received; this method does no clamping or
            // range check.
            inputBackgroundDelegate(() => { ConcretizationDevice(sessionContext.Device).DeviceBrightness = DeviceBrightness; });

            // Nothing to return
            return;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: DeviceBrightness(Property)
        
        #region LineDisplay IF METHODS :: DeviceColumns(Property)

        #region LineDisplay::DeviceColumns(Prop),int DeviceColumns { get; }
        /// <summary>
        /// DeviceColumns(Property) Get method 
        /// </summary>
        /// <returns>int</returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.DeviceColumns()
        {
            // Read-only property; 0 is returned if the lambda does not assign.
            int value = 0;

            // Reads DeviceColumns from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).DeviceColumns; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: DeviceColumns(Property)
        
        #region LineDisplay IF METHODS :: DeviceDescriptors(Property)

        #region LineDisplay::DeviceDescriptors(Prop),int DeviceDescriptors { get; }
        /// <summary>
        /// DeviceDescriptors(Property) Get method 
        /// </summary>
        /// <returns>int</returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.DeviceDescriptors()
        {
            // Read-only property; 0 is returned if the lambda does not assign.
            int value = 0;

            // Reads DeviceDescriptors from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).DeviceDescriptors; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: DeviceDescriptors(Property)
        
        #region LineDisplay IF METHODS :: DeviceRows(Property)

        #region LineDisplay::DeviceRows(Prop),int DeviceRows { get; }
        /// <summary>
        /// DeviceRows(Property) Get method 
        /// </summary>
        /// <returns>int</returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.DeviceRows()
        {
            // Read-only property; 0 is returned if the lambda does not assign.
            int value = 0;

            // Reads DeviceRows from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).DeviceRows; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: DeviceRows(Property)
        
        #region LineDisplay IF METHODS :: DeviceWindows(Property)

        #region LineDisplay::DeviceWindows(Prop),int DeviceWindows { get; }
        /// <summary>
        /// DeviceWindows(Property) Get method 
        /// </summary>
        /// <returns>int</returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.DeviceWindows()
        {
            // Read-only property; 0 is returned if the lambda does not assign.
            int value = 0;

            // Reads DeviceWindows from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).DeviceWindows; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: DeviceWindows(Property)
        
        #region LineDisplay IF METHODS :: GlyphHeight(Property)

        #region LineDisplay::GlyphHeight(Prop),int GlyphHeight { get; }
        /// <summary>
        /// GlyphHeight(Property) Get method 
        /// </summary>
        /// <returns>int</returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.GlyphHeight()
        {
            // Read-only property; 0 is returned if the lambda does not assign.
            int value = 0;

            // Reads GlyphHeight from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).GlyphHeight; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: GlyphHeight(Property)
        
        #region LineDisplay IF METHODS :: GlyphWidth(Property)

        #region LineDisplay::GlyphWidth(Prop),int GlyphWidth { get; }
        /// <summary>
        /// GlyphWidth(Property) Get method 
        /// </summary>
        /// <returns>int</returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.GlyphWidth()
        {
            // Read-only property; 0 is returned if the lambda does not assign.
            int value = 0;

            // Reads GlyphWidth from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).GlyphWidth; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: GlyphWidth(Property)

        #region LineDisplay IF METHODS :: InterCharacterWait(Property)

        #region LineDisplay::InterCharacterWait(Prop),int InterCharacterWait { get; set; }
        /// <summary>
        /// InterCharacterWait(Property) Get method 
        /// </summary>
        /// <param name="InterCharacterWait">int</param>
        /// <returns></returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.InterCharacterWait()
        {
            // Starts at 0 so an unassigned read yields 0.
            int value = 0;

            // Reads InterCharacterWait from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).InterCharacterWait; });

            return value;
        }

        /// <summary>
        /// InterCharacterWait(Property) Set method 
        /// </summary>
        /// <param name="InterCharacterWait">int</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.InterCharacterWait(int InterCharacterWait)
        {
            // The wait value is written to the device unchanged, so a negative or very large
            // number is not filtered here.
            inputBackgroundDelegate(() => { ConcretizationDevice(sessionContext.Device).InterCharacterWait = InterCharacterWait; });

            // Nothing to return
            return;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: InterCharacterWait(Property)

        #region LineDisplay IF METHODS :: MapCharacterSet(Property)

        #region LineDisplay::MapCharacterSet(Prop),bool MapCharacterSet { get; set; }
        /// <summary>
        /// MapCharacterSet(Property) Get method 
        /// </summary>
        /// <param name="MapCharacterSet">bool</param>
        /// <returns></returns>
        bool UnifiedPOS.LineDisplay.V1_3.LineDisplay.MapCharacterSet()
        {
            // Starts false, which is what the caller sees if the lambda never assigns the local.
            bool value = false;

            // Reads MapCharacterSet from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).MapCharacterSet; });

            return value;
        }

        /// <summary>
        /// MapCharacterSet(Property) Set method 
        /// </summary>
        /// <param name="MapCharacterSet">bool</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.MapCharacterSet(bool MapCharacterSet)
        {
            // Writes the flag to the device unchanged.
            inputBackgroundDelegate(() => { ConcretizationDevice(sessionContext.Device).MapCharacterSet = MapCharacterSet; });

            // Nothing to return
            return;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: MapCharacterSet(Property)
        
        #region LineDisplay IF METHODS :: MarqueeFormat(Property)

        #region LineDisplay::MarqueeFormat(Prop),DisplayMarqueeFormat MarqueeFormat { get; set; }
        /// <summary>
        /// MarqueeFormat(Property) Get method 
        /// </summary>
        /// <param name="MarqueeFormat">DisplayMarqueeFormat</param>
        /// <returns></returns>
        DisplayMarqueeFormat UnifiedPOS.LineDisplay.V1_3.LineDisplay.MarqueeFormat()
        {
            // The contract enum starts as (DisplayMarqueeFormat)0, the value returned if the
            // lambda leaves the local untouched.
            DisplayMarqueeFormat value = (DisplayMarqueeFormat)0;

            // The device's platform enum is passed through the Convert indexer and the result cast
            // to the contract DisplayMarqueeFormat, so the two enum types need not share numeric
            // values as long as Convert maps them.
            inputBackgroundDelegate(() => { value = (DisplayMarqueeFormat)Convert[ConcretizationDevice(sessionContext.Device).MarqueeFormat]; });

            return value;
        }

        /// <summary>
        /// MarqueeFormat(Property) Set method 
        /// </summary>
        /// <param name="MarqueeFormat">DisplayMarqueeFormat</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.MarqueeFormat(DisplayMarqueeFormat MarqueeFormat)
        {
            // The reverse direction: the contract value goes through the Convert indexer and is
            // cast to the platform DisplayMarqueeFormat before being written to the device.
            inputBackgroundDelegate(() => { ConcretizationDevice(sessionContext.Device).MarqueeFormat = (Microsoft.PointOfService.DisplayMarqueeFormat)Convert[MarqueeFormat]; });

            // Nothing to return
            return;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: MarqueeFormat(Property)
        
        #region LineDisplay IF METHODS :: MarqueeRepeatWait(Property)

        #region LineDisplay::MarqueeRepeatWait(Prop),int MarqueeRepeatWait { get; set; }
        /// <summary>
        /// MarqueeRepeatWait(Property) Get method 
        /// </summary>
        /// <param name="MarqueeRepeatWait">int</param>
        /// <returns></returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.MarqueeRepeatWait()
        {
            // Starts at 0 so an unassigned read yields 0.
            int value = 0;

            // Reads MarqueeRepeatWait from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).MarqueeRepeatWait; });

            return value;
        }

        /// <summary>
        /// MarqueeRepeatWait(Property) Set method 
        /// </summary>
        /// <param name="MarqueeRepeatWait">int</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.MarqueeRepeatWait(int MarqueeRepeatWait)
        {
            // The wait is forwarded unchanged, without a range check in this method.
            inputBackgroundDelegate(() => { ConcretizationDevice(sessionContext.Device).MarqueeRepeatWait = MarqueeRepeatWait; });

            // Nothing to return
            return;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: MarqueeRepeatWait(Property)

        #region LineDisplay IF METHODS :: MarqueeType(Property)

        #region LineDisplay::MarqueeType(Prop),DisplayMarqueeType MarqueeType { get; set; }
        /// <summary>
        /// MarqueeType(Property) Get method 
        /// </summary>
        /// <param name="MarqueeType">DisplayMarqueeType</param>
        /// <returns></returns>
        DisplayMarqueeType UnifiedPOS.LineDisplay.V1_3.LineDisplay.MarqueeType()
        {
            // Starts as (DisplayMarqueeType)0, returned if the lambda does not assign.
            DisplayMarqueeType value = (DisplayMarqueeType)0;

            // Converts the platform marquee type through the Convert indexer and casts the result
            // to the contract enum.
            inputBackgroundDelegate(() => { value = (DisplayMarqueeType)Convert[ConcretizationDevice(sessionContext.Device).MarqueeType]; });

            return value;
        }

        /// <summary>
        /// MarqueeType(Property) Set method 
        /// </summary>
        /// <param name="MarqueeType">DisplayMarqueeType</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.MarqueeType(DisplayMarqueeType MarqueeType)
        {
            // Converts the contract marquee type through the Convert indexer and casts it to the
            // platform enum before writing it to the device.
            inputBackgroundDelegate(() => { ConcretizationDevice(sessionContext.Device).MarqueeType = (Microsoft.PointOfService.DisplayMarqueeType)Convert[MarqueeType]; });

            // Nothing to return
            return;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: MarqueeType(Property)
        
        #region LineDisplay IF METHODS :: MarqueeUnitWait(Property)

        #region LineDisplay::MarqueeUnitWait(Prop),int MarqueeUnitWait { get; set; }
        /// <summary>
        /// MarqueeUnitWait(Property) Get method 
        /// </summary>
        /// <param name="MarqueeUnitWait">int</param>
        /// <returns></returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.MarqueeUnitWait()
        {
            // Starts at 0 so an unassigned read yields 0.
            int value = 0;

            // Reads MarqueeUnitWait from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).MarqueeUnitWait; });

            return value;
        }

        /// <summary>
        /// MarqueeUnitWait(Property) Set method 
        /// </summary>
        /// <param name="MarqueeUnitWait">int</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.MarqueeUnitWait(int MarqueeUnitWait)
        {
            // The wait is forwarded unchanged, without a range check in this method.
            inputBackgroundDelegate(() => { ConcretizationDevice(sessionContext.Device).MarqueeUnitWait = MarqueeUnitWait; });

            // Nothing to return
            return;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: MarqueeUnitWait(Property)
        
        #region LineDisplay IF METHODS :: MaximumX(Property)

        #region LineDisplay::MaximumX(Prop),int MaximumX { get; }
        /// <summary>
        /// MaximumX(Property) Get method 
        /// </summary>
        /// <returns>int</returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.MaximumX()
        {
            // Read-only property; 0 is returned if the lambda does not assign.
            int value = 0;

            // Reads MaximumX from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).MaximumX; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: MaximumX(Property)
        
        #region LineDisplay IF METHODS :: MaximumY(Property)

        #region LineDisplay::MaximumY(Prop),int MaximumY { get; }
        /// <summary>
        /// MaximumY(Property) Get method 
        /// </summary>
        /// <returns>int</returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.MaximumY()
        {
            // Read-only property; 0 is returned if the lambda does not assign.
            int value = 0;

            // Reads MaximumY from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).MaximumY; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: MaximumY(Property)
        
        #region LineDisplay IF METHODS :: Rows(Property)

        #region LineDisplay::Rows(Prop),int Rows { get; }
        /// <summary>
        /// Rows(Property) Get method 
        /// </summary>
        /// <returns>int</returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.Rows()
        {
            // Read-only property; 0 is returned if the lambda does not assign.
            int value = 0;

            // Reads Rows from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).Rows; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: Rows(Property)

        #region LineDisplay IF METHODS :: ScreenMode(Property)

        #region LineDisplay::ScreenMode(Prop),int ScreenMode { get; set; }
        /// <summary>
        /// ScreenMode(Property) Get method 
        /// </summary>
        /// <param name="ScreenMode">int</param>
        /// <returns></returns>
        int UnifiedPOS.LineDisplay.V1_3.LineDisplay.ScreenMode()
        {
            // Starts at 0 so an unassigned read yields 0.
            int value = 0;

            // Reads the current ScreenMode number from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).ScreenMode; });

            return value;
        }

        /// <summary>
        /// ScreenMode(Property) Set method 
        /// </summary>
        /// <param name="ScreenMode">int</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.ScreenMode(int ScreenMode)
        {
            // Forwards the mode number as received; it is not checked against ScreenModeList here.
            inputBackgroundDelegate(() => { ConcretizationDevice(sessionContext.Device).ScreenMode = ScreenMode; });

            // Nothing to return
            return;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: ScreenMode(Property)
        
        #region LineDisplay IF METHODS :: ScreenModeList(Property)

        #region LineDisplay::ScreenModeList(Prop),DisplayScreenModeList ScreenModeList { get; }
        /// <summary>
        /// ScreenModeList(Property) Get method 
        /// </summary>
        /// <returns>DisplayScreenModeList</returns>
        DisplayScreenModeList UnifiedPOS.LineDisplay.V1_3.LineDisplay.ScreenModeList()
        {
            // A new contract list is created per call, so an empty list rather than null is
            // returned if nothing is added.
            DisplayScreenModeList value = new DisplayScreenModeList();

            // Conversion happens inside one lambda so the device's array is read and copied in one
            // pass.
            inputBackgroundDelegate(() =>
                {
                    // The device returns platform DisplayScreenMode items, which must be rebuilt
                    // as the contract DisplayScreenMode named by the alias at the top of the file.
                    Microsoft.PointOfService.DisplayScreenMode[] rScreenModeArray = ConcretizationDevice(sessionContext.Device).ScreenModeList;

                    // One contract mode is produced per device mode, keeping array order; an empty
                    // array gives an empty list.
                    foreach (Microsoft.PointOfService.DisplayScreenMode rScreenMode in rScreenModeArray)
                    {
                        DisplayScreenMode retScreenMode = new DisplayScreenMode();
                        // Only Columns and Rows are copied; any other members of the platform mode
                        // are not carried into the contract item.
                        retScreenMode.Columns = rScreenMode.Columns;
                        retScreenMode.Rows = rScreenMode.Rows;
                        // Appending inside the loop keeps the contract list in device order.
                        value.Add(retScreenMode);
                    }
                });

            // Returns the converted modes once inputBackgroundDelegate has come back.
            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: ScreenModeList(Property)

        #region LineDisplay IF METHODS :: CapPowerReporting(Property)

        #region LineDisplay::CapPowerReporting(Prop),PowerReporting CapPowerReporting { get; }
        /// <summary>
        /// CapPowerReporting(Property) Get method 
        /// </summary>
        /// <returns>PowerReporting</returns>
        PowerReporting UnifiedPOS.LineDisplay.V1_3.LineDisplay.CapPowerReporting()
        {
            // Starts as (PowerReporting)0, returned if the lambda does not assign.
            PowerReporting value = (PowerReporting)0;

            // The platform capability value is mapped through the Convert indexer and cast to the
            // contract PowerReporting.
            inputBackgroundDelegate(() => { value = (PowerReporting)Convert[ConcretizationDevice(sessionContext.Device).CapPowerReporting]; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: CapPowerReporting(Property)
        
        #region LineDisplay IF METHODS :: CapStatisticsReporting(Property)

        #region LineDisplay::CapStatisticsReporting(Prop),bool CapStatisticsReporting { get; }
        /// <summary>
        /// CapStatisticsReporting(Property) Get method 
        /// </summary>
        /// <returns>bool</returns>
        bool UnifiedPOS.LineDisplay.V1_3.LineDisplay.CapStatisticsReporting()
        {
            // Starts false, returned if the lambda does not assign.
            bool value = false;

            // Reads CapStatisticsReporting from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).CapStatisticsReporting; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: CapStatisticsReporting(Property)
        
        #region LineDisplay IF METHODS :: CapUpdateStatistics(Property)

        #region LineDisplay::CapUpdateStatistics(Prop),bool CapUpdateStatistics { get; }
        /// <summary>
        /// CapUpdateStatistics(Property) Get method 
        /// </summary>
        /// <returns>bool</returns>
        bool UnifiedPOS.LineDisplay.V1_3.LineDisplay.CapUpdateStatistics()
        {
            // Starts false, returned if the lambda does not assign.
            bool value = false;

            // Reads CapUpdateStatistics from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).CapUpdateStatistics; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: CapUpdateStatistics(Property)
        
        #region LineDisplay IF METHODS :: CheckHealthText(Property)

        #region LineDisplay::CheckHealthText(Prop),string CheckHealthText { get; }
        /// <summary>
        /// CheckHealthText(Property) Get method 
        /// </summary>
        /// <returns>string</returns>
        string UnifiedPOS.LineDisplay.V1_3.LineDisplay.CheckHealthText()
        {
            // Starts null, so the caller receives null if the lambda does not assign.
            string value = null;

            // Reads CheckHealthText from the device as is.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).CheckHealthText; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: CheckHealthText(Property)
        
        #region LineDisplay IF METHODS :: Claimed(Property)

        #region LineDisplay::Claimed(Prop),bool Claimed { get; }
        /// <summary>
        /// Claimed(Property) Get method 
        /// </summary>
        /// <returns>bool</returns>
        bool UnifiedPOS.LineDisplay.V1_3.LineDisplay.Claimed()
        {
            // Starts false, returned if the lambda does not assign.
            bool value = false;

            // Reports the device's own Claimed flag; the claim itself is made by the Claim method
            // below.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).Claimed; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: Claimed(Property)
        
        #region LineDisplay IF METHODS :: DeviceEnabled(Property)

        #region LineDisplay::DeviceEnabled(Prop),bool DeviceEnabled { get; set; }
        /// <summary>
        /// DeviceEnabled(Property) Get method 
        /// </summary>
        /// <param name="DeviceEnabled">bool</param>
        /// <returns></returns>
        bool UnifiedPOS.LineDisplay.V1_3.LineDisplay.DeviceEnabled()
        {
            // Starts false, returned if the lambda does not assign.
            bool value = false;

            // Reads DeviceEnabled from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).DeviceEnabled; });

            return value;
        }

        /// <summary>
        /// DeviceEnabled(Property) Set method 
        /// </summary>
        /// <param name="DeviceEnabled">bool</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.DeviceEnabled(bool DeviceEnabled)
        {
            // Enabling or disabling is forwarded straight to the device; unlike the command
            // methods this write is not skipped when contextInstanceID has changed.
            inputBackgroundDelegate(() => { ConcretizationDevice(sessionContext.Device).DeviceEnabled = DeviceEnabled; });

            // Nothing to return
            return;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: DeviceEnabled(Property)
        
        #region LineDisplay IF METHODS :: FreezeEvents(Property)

        #region LineDisplay::FreezeEvents(Prop),bool FreezeEvents { get; set; }
        /// <summary>
        /// FreezeEvents(Property) Get method 
        /// </summary>
        /// <param name="FreezeEvents">bool</param>
        /// <returns></returns>
        bool UnifiedPOS.LineDisplay.V1_3.LineDisplay.FreezeEvents()
        {
            // Starts false, returned if the lambda does not assign.
            bool value = false;

            // Reads FreezeEvents from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).FreezeEvents; });

            return value;
        }

        /// <summary>
        /// FreezeEvents(Property) Set method 
        /// </summary>
        /// <param name="FreezeEvents">bool</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.FreezeEvents(bool FreezeEvents)
        {
            // Writes FreezeEvents to the device unchanged.
            inputBackgroundDelegate(() => { ConcretizationDevice(sessionContext.Device).FreezeEvents = FreezeEvents; });

            // Nothing to return
            return;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: FreezeEvents(Property)
        
        #region LineDisplay IF METHODS :: PowerNotify(Property)

        #region LineDisplay::PowerNotify(Prop),PowerNotification PowerNotify { get; set; }
        /// <summary>
        /// PowerNotify(Property) Get method 
        /// </summary>
        /// <param name="PowerNotify">PowerNotification</param>
        /// <returns></returns>
        PowerNotification UnifiedPOS.LineDisplay.V1_3.LineDisplay.PowerNotify()
        {
            // Starts as (PowerNotification)0, returned if the lambda does not assign.
            PowerNotification value = (PowerNotification)0;

            // Maps the platform PowerNotify value through the Convert indexer and casts it to the
            // contract enum.
            inputBackgroundDelegate(() => { value = (PowerNotification)Convert[ConcretizationDevice(sessionContext.Device).PowerNotify]; });

            return value;
        }

        /// <summary>
        /// PowerNotify(Property) Set method 
        /// </summary>
        /// <param name="PowerNotify">PowerNotification</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.PowerNotify(PowerNotification PowerNotify)
        {
            // Maps the contract value through the Convert indexer and casts it to the platform
            // PowerNotification before writing.
            inputBackgroundDelegate(() => { ConcretizationDevice(sessionContext.Device).PowerNotify = (Microsoft.PointOfService.PowerNotification)Convert[PowerNotify]; });

            // Nothing to return
            return;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: PowerNotify(Property)
        
        #region LineDisplay IF METHODS :: PowerState(Property)

        #region LineDisplay::PowerState(Prop),PowerState PowerState { get; }
        /// <summary>
        /// PowerState(Property) Get method 
        /// </summary>
        /// <returns>PowerState</returns>
        PowerState UnifiedPOS.LineDisplay.V1_3.LineDisplay.PowerState()
        {
            // Starts as (PowerState)0, returned if the lambda does not assign.
            PowerState value = (PowerState)0;

            // Maps the device's PowerState through the Convert indexer to the contract PowerState.
            inputBackgroundDelegate(() => { value = (PowerState)Convert[ConcretizationDevice(sessionContext.Device).PowerState]; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: PowerState(Property)

        #region LineDisplay IF METHODS :: State(Property)

        #region LineDisplay::State(Prop),ControlState State { get; }
        /// <summary>
        /// State(Property) Get method 
        /// </summary>
        /// <returns>ControlState</returns>
        ControlState UnifiedPOS.LineDisplay.V1_3.LineDisplay.State()
        {
            // Starts as (ControlState)0, returned if the lambda does not assign.
            ControlState value = (ControlState)0;

            // Maps the device's State through the Convert indexer and casts it to the contract
            // ControlState.
            inputBackgroundDelegate(() => { value = (ControlState)Convert[ConcretizationDevice(sessionContext.Device).State]; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: State(Property)
        
        #region LineDisplay IF METHODS :: CapCompareFirmwareVersion(Property)

        #region LineDisplay::CapCompareFirmwareVersion(Prop),bool CapCompareFirmwareVersion { get; }
        /// <summary>
        /// CapCompareFirmwareVersion(Property) Get method 
        /// </summary>
        /// <returns>bool</returns>
        bool UnifiedPOS.LineDisplay.V1_3.LineDisplay.CapCompareFirmwareVersion()
        {
            // Starts false, returned if the lambda does not assign.
            bool value = false;

            // Reads CapCompareFirmwareVersion from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).CapCompareFirmwareVersion; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: CapCompareFirmwareVersion(Property)
        
        #region LineDisplay IF METHODS :: CapUpdateFirmware(Property)

        #region LineDisplay::CapUpdateFirmware(Prop),bool CapUpdateFirmware { get; }
        /// <summary>
        /// CapUpdateFirmware(Property) Get method 
        /// </summary>
        /// <returns>bool</returns>
        bool UnifiedPOS.LineDisplay.V1_3.LineDisplay.CapUpdateFirmware()
        {
            // Starts false, returned if the lambda does not assign.
            bool value = false;

            // Reads CapUpdateFirmware from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).CapUpdateFirmware; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: CapUpdateFirmware(Property)
        
        #region LineDisplay IF METHODS :: ServiceObjectDescription(Property)

        #region LineDisplay::ServiceObjectDescription(Prop),string ServiceObjectDescription { get; }
        /// <summary>
        /// ServiceObjectDescription(Property) Get method 
        /// </summary>
        /// <returns>string</returns>
        string UnifiedPOS.LineDisplay.V1_3.LineDisplay.ServiceObjectDescription()
        {
            // Starts null, returned if the lambda does not assign.
            string value = null;

            // Reads ServiceObjectDescription from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).ServiceObjectDescription; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: ServiceObjectDescription(Property)
        
        #region LineDisplay IF METHODS :: ServiceObjectVersion(Property)

        #region LineDisplay::ServiceObjectVersion(Prop),System.Version ServiceObjectVersion { get; }
        /// <summary>
        /// ServiceObjectVersion(Property) Get method 
        /// </summary>
        /// <returns>System.Version</returns>
        System.Version UnifiedPOS.LineDisplay.V1_3.LineDisplay.ServiceObjectVersion()
        {
            // Starts null, returned if the lambda does not assign.
            System.Version value = null;

            // Hands back the device's Version object as read.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).ServiceObjectVersion; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: ServiceObjectVersion(Property)
        
        #region LineDisplay IF METHODS :: DeviceDescription(Property)

        #region LineDisplay::DeviceDescription(Prop),string DeviceDescription { get; }
        /// <summary>
        /// DeviceDescription(Property) Get method 
        /// </summary>
        /// <returns>string</returns>
        string UnifiedPOS.LineDisplay.V1_3.LineDisplay.DeviceDescription()
        {
            // Starts null, returned if the lambda does not assign.
            string value = null;

            // Reads DeviceDescription from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).DeviceDescription; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: DeviceDescription(Property)
        
        #region LineDisplay IF METHODS :: DeviceName(Property)

        #region LineDisplay::DeviceName(Prop),string DeviceName { get; }
        /// <summary>
        /// DeviceName(Property) Get method 
        /// </summary>
        /// <returns>string</returns>
        string UnifiedPOS.LineDisplay.V1_3.LineDisplay.DeviceName()
        {
            // Starts null, returned if the lambda does not assign.
            string value = null;

            // Reads DeviceName from the device.
            inputBackgroundDelegate(() => { value = ConcretizationDevice(sessionContext.Device).DeviceName; });

            return value;
        }
        #endregion

		#endregion LineDisplay IF METHODS :: DeviceName(Property)

        #region LineDisplay IF METHODS :: Claim(Method)
        #region LineDisplay::Claim(Meth),void Claim( int Timeout )
        /// <summary>
        /// Claim(Method) Execution method 
        /// </summary>
        /// <param name="Timeout">int</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.Claim(int Timeout)
        {
            // Stays null unless the lambda gets past the device Claim call; the status event
            // further down is sent only when this ends up non-empty.
            string claimedConsumerID = null;
                // A new GUID string replaces the shared contextInstanceID before queuing, so every
                // command that captured the old ID and has not yet run will find a mismatch and do
                // nothing.
                this.contextInstanceID = Guid.NewGuid().ToString();
                // The fresh ID is captured so this claim's own lambda can detect whether another
                // Claim or Release replaced the ID before it ran.
                var id = this.contextInstanceID;

                // The claim runs through inputBackgroundDelegate like the other commands;
                // claimedConsumerID is read after this call, so the event decision depends on what
                // the lambda set by then.
                inputBackgroundDelegate(() =>
                {
                    // The device is claimed only if no later Claim or Release changed
                    // contextInstanceID between queuing and execution; otherwise nothing is
                    // claimed and claimedConsumerID stays null.
                    if (id == this.contextInstanceID)
                    {    
                        // Timeout is passed to the device claim unchanged.
                        this.ConcretizationDevice(sessionContext.Device).Claim(Timeout);
                        // Assigned after Claim(Timeout), so an exception from the claim leaves
                        // claimedConsumerID null and no status event is sent.
                        claimedConsumerID = sessionContext.ConsumerID;
                    }
                    else
                    {
                        // do nothing
                        // for decription to inputBackgroundDelegate
                    } 
                });

                // IsNullOrEmpty covers both the skipped claim, where the ID stays null, and a
                // session whose ConsumerID is empty; either way the event is not raised.
                if (!string.IsNullOrEmpty(claimedConsumerID))
                {
                    // The consumer's session is looked up by ID in ConsumerSessionContainer
                    // instead of using sessionContext, then its SessionContext is cast to
                    // ISessionContext to reach the Callback channel.
                    Session session = ConsumerSessionContainer.GetSessionByConsumerID(claimedConsumerID);
                    ISessionContext context = session.SessionContext as ISessionContext;
                    // Sends one StatusUpdateEvent to the claiming consumer after the claim has
                    // completed, with a status that is the integer sum of DeviceState.S_UNSPECIFIC
                    // and DeviceState.S_SHARING_ENABLED.
                    context.Callback.OnStatusUpdateEvent(new UnifiedPOS.LineDisplay.V1_3.StatusUpdateEventArgs(
                                        (int)DeviceState.S_UNSPECIFIC + (int)DeviceState.S_SHARING_ENABLED));
                }
            return;
        }
        #endregion

        #endregion LineDisplay IF METHODS :: Claim(Method)
        #region LineDisplay IF METHODS :: ClearText(Method)
        #region LineDisplay::ClearText(Meth),void ClearText()
        /// <summary>
        /// ClearText(Method) Execution method 
        /// </summary>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.ClearText()
        {
                // Only captures the current ID; unlike Claim and Release it does not replace it,
                // so it cannot cancel other queued commands.
                var id = this.contextInstanceID;
                
                // Queued through inputBackgroundDelegate so it is subject to the same ID check as
                // the other commands.
                inputBackgroundDelegate(() =>
                {
                    // If a Claim or Release replaced the ID after this call was queued, the clear
                    // is skipped without any error to the caller.
                    if (id == this.contextInstanceID)
                    {    
                        // Clears the text on the session's device.
                        this.ConcretizationDevice(sessionContext.Device).ClearText();
                    }
                    else
                    {
                        // do nothing
                        // for decription to inputBackgroundDelegate
                    } 
                });

            return;
        }

        #endregion

        #endregion LineDisplay IF METHODS :: ClearText(Method)
        #region LineDisplay IF METHODS :: DisplayText(Method)
        #region LineDisplay::DisplayText(Meth),void DisplayText( string Data, int Attribute )
        /// <summary>
        /// DisplayText(Method) Execution method 
        /// </summary>
        /// <param name="Data">string</param>
        /// <param name="Attribute">int</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.DisplayText(string Data, int Attribute)
        {
            // Captures the current ID; a later Claim or Release that runs before this lambda will
            // cause the text to be dropped.
            var id = this.contextInstanceID;

            // The text and attribute are captured by the lambda and used when it runs.
            inputBackgroundDelegate(() =>
            {
                // Skips the write when contextInstanceID no longer matches the captured ID.
                if (id == this.contextInstanceID)
                {
                    // Attribute is cast to DisplayTextMode without checking that it names a
                    // defined member, and Data is passed as given, null or empty included.
                    this.ConcretizationDevice(sessionContext.Device).DisplayText(Data, (Microsoft.PointOfService.DisplayTextMode)Attribute);
                }
                else
                {
                    // do nothing
                    // for decription to inputBackgroundDelegate
                }
            });

            return;
        }

        #endregion

        #endregion LineDisplay IF METHODS :: DisplayText(Method)
        #region LineDisplay IF METHODS :: DisplayTextAt(Method)
        #region LineDisplay::DisplayTextAt(Meth),void DisplayTextAt( int Row, int Column, string Data, int Attribute )
        /// <summary>
        /// DisplayTextAt(Method) Execution method 
        /// </summary>
        /// <param name="Row">int</param>
        /// <param name="Column">int</param>
        /// <param name="Data">string</param>
        /// <param name="Attribute">int</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.DisplayTextAt(int Row, int Column, string Data, int Attribute)
        {
            // Captures the current ID so a later Claim or Release can cancel this write before it
            // runs.
            var id = this.contextInstanceID;

            // All four arguments are captured by the lambda and used when it executes.
            inputBackgroundDelegate(() =>
            {
                // Skips the write when contextInstanceID has changed since the ID was captured.
                if (id == this.contextInstanceID)
                {
                    // Row and Column are forwarded unchanged with no bounds check against Rows or
                    // Columns here; Attribute is cast to DisplayTextMode without validation.
                    this.ConcretizationDevice(sessionContext.Device).DisplayTextAt(Row, Column, Data, (Microsoft.PointOfService.DisplayTextMode)Attribute);
                }
                else
                {
                    // do nothing
                    // for decription to inputBackgroundDelegate
                }
            });

            return;
        }

        #endregion

        #endregion LineDisplay IF METHODS :: DisplayTextAt(Method)
        #region LineDisplay IF METHODS :: Release(Method)
        #region LineDisplay::Release(Meth),void Release()
        /// <summary>
        /// Release(Method) Execution method 
        /// </summary>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.Release()
        {
            // A new GUID replaces contextInstanceID, so any command queued earlier and not yet
            // run, including a pending Claim, finds a mismatch and does nothing.
            this.contextInstanceID = Guid.NewGuid().ToString();
            // The fresh ID is captured so this release runs only if no later Claim or Release
            // replaces it first.
            var id = this.contextInstanceID;

            // The release is queued through inputBackgroundDelegate like every other command.
            inputBackgroundDelegate(() =>
            {
                // If another Claim or Release changed the ID before this lambda ran, the device is
                // not released.
                if (id == this.contextInstanceID)
                {
                    // Releases the device; unlike Claim, no status event is sent to any consumer
                    // afterwards.
                    this.ConcretizationDevice(sessionContext.Device).Release();
                }
                else
                {
                    // do nothing
                    // for decription to inputBackgroundDelegate
                }
            });

            return;
        }

        #endregion

        #endregion LineDisplay IF METHODS :: Release(Method)
        #region LineDisplay IF METHODS :: ResetStatistic(Method)
        #region LineDisplay::ResetStatistic(Meth),void ResetStatistic( string StatisticCategory )
        /// <summary>
        /// ResetStatistic(Method) Execution method 
        /// </summary>
        /// <param name="StatisticCategory">string</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.ResetStatistic(string StatisticCategory)
        {
            // Captures the current ID so a later Claim or Release can cancel this reset.
            var id = this.contextInstanceID;

            inputBackgroundDelegate(() =>
            {
                // Skips the reset when contextInstanceID has changed.
                if (id == this.contextInstanceID)
                {
                    // StatisticCategory is forwarded as given, including null or empty values.
                    this.ConcretizationDevice(sessionContext.Device).ResetStatistic(StatisticCategory);
                }
                else
                {
                    // do nothing
                    // for decription to inputBackgroundDelegate
                }
            });

            return;
        }

        #endregion

        #endregion LineDisplay IF METHODS :: ResetStatistic(Method)
        #region LineDisplay IF METHODS :: ResetStatistics(Method)
        #region LineDisplay::ResetStatistics(Meth),void ResetStatistics( string[] StatisticsBuffer )
        /// <summary>
        /// ResetStatistics(Method) Execution method 
        /// </summary>
        /// <param name="StatisticsBuffer">string[]</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.ResetStatistics(string[] StatisticsBuffer)
        {
            // Captures the current ID so a later Claim or Release can cancel this reset.
            var id = this.contextInstanceID;

            inputBackgroundDelegate(() =>
            {
                // Skips the reset when contextInstanceID has changed.
                if (id == this.contextInstanceID)
                {
                    // The caller's array is passed to the device as is; this method neither copies
                    // nor inspects it.
                    this.ConcretizationDevice(sessionContext.Device).ResetStatistics(StatisticsBuffer);
                }
                else
                {
                    // do nothing
                    // for decription to inputBackgroundDelegate
                }
            });

            return;
        }

        #endregion

        #endregion LineDisplay IF METHODS :: ResetStatistics(Method)
        #region LineDisplay IF METHODS :: ScrollText(Method)
        #region LineDisplay::ScrollText(Meth),void ScrollText( int Direction, int Units )
        /// <summary>
        /// ScrollText(Method) Execution method 
        /// </summary>
        /// <param name="Direction">int</param>
        /// <param name="Units">int</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.ScrollText(int Direction, int Units)
        {
            // Captures the current ID so a later Claim or Release can cancel the scroll.
            var id = this.contextInstanceID;

            inputBackgroundDelegate(() =>
            {
                // Skips the scroll when contextInstanceID has changed.
                if (id == this.contextInstanceID)
                {
                    // Direction is cast to DisplayScrollText without a defined-member check, and
                    // Units is forwarded unchanged.
                    this.ConcretizationDevice(sessionContext.Device).ScrollText((Microsoft.PointOfService.DisplayScrollText)Direction, Units);
                }
                else
                {
                    // do nothing
                    // for decription to inputBackgroundDelegate
                }
            });

            return;
        }

        #endregion

        #endregion LineDisplay IF METHODS :: ScrollText(Method)
        #region LineDisplay IF METHODS :: SetDescriptor(Method)
        #region LineDisplay::SetDescriptor(Meth),void SetDescriptor( int Descriptor, int Attribute )
        /// <summary>
        /// SetDescriptor(Method) Execution method 
        /// </summary>
        /// <param name="Descriptor">int</param>
        /// <param name="Attribute">int</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.SetDescriptor(int Descriptor, int Attribute)
        {
            // Captures the current ID so a later Claim or Release can cancel this call.
            var id = this.contextInstanceID;

            inputBackgroundDelegate(() =>
            {
                // Skips the descriptor change when contextInstanceID has changed.
                if (id == this.contextInstanceID)
                {
                    // Descriptor is forwarded unchanged, and Attribute is cast to
                    // DisplaySetDescriptor without checking it names a defined member.
                    this.ConcretizationDevice(sessionContext.Device).SetDescriptor(Descriptor, (Microsoft.PointOfService.DisplaySetDescriptor)Attribute);
                }
                else
                {
                    // do nothing
                    // for decription to inputBackgroundDelegate
                }
            });

            return;
        }

        #endregion

        #endregion LineDisplay IF METHODS :: SetDescriptor(Method)
        #region LineDisplay IF METHODS :: UpdateFirmware(Method)
        #region LineDisplay::UpdateFirmware(Meth),void UpdateFirmware( string FirmwareFileName )
        /// <summary>
        /// UpdateFirmware(Method) Execution method
        /// </summary>
        /// <param name="FirmwareFileName">string</param>
        /// <returns></returns>
        void UnifiedPOS.LineDisplay.V1_3.LineDisplay.UpdateFirmware(string FirmwareFileName)
        {
            // Captures the current ID so a later Claim or Release can cancel the update before it
            // starts.
            var id = this.contextInstanceID;

            inputBackgroundDelegate(() =>
            {
                // Skips the firmware update when contextInstanceID has changed.
                if (id == this.contextInstanceID)
                {
                    // The file name is passed to the device unchanged; no existence or format
                    // check is made in this method.
                    this.ConcretizationDevice(sessionContext.Device).UpdateFirmware(FirmwareFileName);
                }
                else
                {
                    // do nothing
                    // for decription to inputBackgroundDelegate
                }
            });

            return;
        }

        #endregion

        #endregion LineDisplay IF METHODS :: UpdateFirmware(Method)
    }
}
