/*
 * Implements the properties of the UnifiedPOS.POSPrinter.V1_3 POSPrinter contract by forwarding
 * each read and write to the device object that ConcretizationDevice(sessionContext.Device)
 * returns. Apart from the MapMode getter, every accessor wraps its device access in a delegate and
 * passes it to sessionContext.CommandController.Add under a string name. Getters declare a local,
 * let the delegate assign it, and return it. Their results are meaningful only if Add has run the
 * delegate by then; otherwise callers get default values or empty lists. Enum values go through
 * the shared static Convert lookup between Microsoft.PointOfService and V1_3 enums, cartridge
 * colors are cast between int and PrinterColors, and lists are copied element by element into new
 * V1_3 list objects.
 */
namespace TorteRo.POSPrinter
{
    using System.Collections.Generic;
    using Microsoft.PointOfService;
    using UnifiedPOS.POSPrinter.V1_3;
    using TorteRo.Common;

    public partial class POSPrinterServiceProviderBehaviorCore : ServiceProviderBehavior, POSPrinter
    {
        /// <summary>
        /// DeviceContractのMapModeプロパティを取得するメソッドです。
        /// </summary>
        /// <remarks>
        /// Microsoft.PointOfServiceのMapMode列挙型からUnifiedPOS.POSPrinter.V1_3のMapMode列挙型へ変換します。
        /// </remarks>
        /// <returns>Microsoft.PointOfServiceのMapMode列挙型からUnifiedPOS.POSPrinter.V1_3のMapMode列挙型へ変換した値を返します。</returns>
        public UnifiedPOS.POSPrinter.V1_3.MapMode MapMode
        {
            // The MapMode getter is the only accessor here that reads the device without going
            // through CommandController.Add. Its result therefore does not depend on the
            // controller having run a delegate, and it reflects the device at the moment of the
            // call.
            get
            {
                // The device's Microsoft.PointOfService.MapMode is the key into Convert, and the
                // entry found is cast to the V1_3 MapMode. The setter does the reverse lookup, so
                // a value written and read back comes out unchanged only if Convert maps the two
                // members to each other in both directions.
                return (UnifiedPOS.POSPrinter.V1_3.MapMode)POSPrinterServiceProviderBehaviorCore.Convert[this.ConcretizationDevice(this.sessionContext.Device).MapMode];
            }

            // Writing MapMode does not touch the device directly. It only registers a delegate
            // whose name uses the interface-style form also seen on RotateSpecial, not the
            // _get/_set suffixes used by the Jrn, Rec and Slp properties.
            set
            {
                // The lambda captures the setter's value parameter. Each assignment therefore gets
                // its own delegate that writes exactly the value passed to that assignment,
                // whenever CommandController executes it.
                this.sessionContext.CommandController.Add(
                    "IMPOSPrinterControl.MapMode",
                    () =>
                    {
                        // This is the reverse conversion: the V1_3 value is the Convert key, and
                        // the entry is cast to Microsoft.PointOfService.MapMode.
                        // ConcretizationDevice is called inside the delegate, so the device object
                        // is resolved when the delegate runs, not when the property is assigned.
                        this.ConcretizationDevice(this.sessionContext.Device).MapMode = (Microsoft.PointOfService.MapMode)POSPrinterServiceProviderBehaviorCore.Convert[value];
                    });
            }
        }

        /// <summary>
        /// DeviceContractのRotateSpecialプロパティを取得するメソッドです。
        /// </summary>
        /// <remarks>
        /// Microsoft.PointOfServiceのRotation列挙型からUnifiedPOS.POSPrinter.V1_3のRotation列挙型へ変換します。
        /// </remarks>
        /// <returns>Microsoft.PointOfServiceのRotation列挙型からUnifiedPOS.POSPrinter.V1_3のRotation列挙型へ変換した値を返します。</returns>
        public UnifiedPOS.POSPrinter.V1_3.Rotation RotateSpecial
        {
            // Unlike MapMode, RotateSpecial is read through the controller. The getter builds a
            // delegate that assigns a captured local, then returns that local once Add has
            // returned.
            get
            {
                // Result型を明示的に宣言しない場合は、if文直後の代入処理でエラーが発生する。
                UnifiedPOS.POSPrinter.V1_3.Rotation result = default(UnifiedPOS.POSPrinter.V1_3.Rotation);
                // The getter and the setter both register under the single string
                // "IBaseOPOSControl.RotateSpecial", whereas the Jrn, Rec and Slp properties use
                // distinct _get and _set names. Anything in CommandController that keys on the
                // name receives the same string for both directions.
                this.sessionContext.CommandController.Add(
                    "IBaseOPOSControl.RotateSpecial",
                    () =>
                    {
                        // The device Rotation is converted through Convert and cast to the V1_3
                        // Rotation. The lambda is a block that returns nothing, so it can hand the
                        // value back only by assigning the captured result.
                        result = (UnifiedPOS.POSPrinter.V1_3.Rotation)POSPrinterServiceProviderBehaviorCore.Convert[this.ConcretizationDevice(this.sessionContext.Device).RotateSpecial];
                    });
                // If Add returns before running the delegate, result still holds
                // default(Rotation), the zero value of the V1_3 enum, and the caller receives
                // that.
                return result;
            }

            // Like every setter here, this one only registers a delegate and performs no device
            // access of its own.
            set
            {
                this.sessionContext.CommandController.Add(
                    "IBaseOPOSControl.RotateSpecial",
                    () =>
                    {
                        // The V1_3 Rotation is the Convert key, and the entry is cast to
                        // Microsoft.PointOfService.Rotation before it is assigned to the device.
                        this.ConcretizationDevice(this.sessionContext.Device).RotateSpecial = (Microsoft.PointOfService.Rotation)POSPrinterServiceProviderBehaviorCore.Convert[value];
                    });
            }
        }

        /// <summary>
        /// DeviceContractのJrnLineCharsプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int JrnLineChars
        {
            // JrnLineChars shows the template that most getters below repeat: a defaulted local, a
            // delegate that assigns the device value to it, and a return of the local after Add.
            get
            {
                // The default(int) initializer does two jobs. C# requires a captured local to be
                // definitely assigned before it is returned, because the compiler cannot see that
                // the delegate runs. And 0 is what the caller gets if the delegate has not run
                // when Add returns.
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "JrnLineChars_get",
                    () =>
                    {
                        // No conversion takes place; the device's int is passed through as-is, so
                        // a device value of 42 is returned as 42.
                        result = this.ConcretizationDevice(this.sessionContext.Device).JrnLineChars;
                    });
                return result;
            }

            // The setter passes the int through unchanged. No range check is done in this layer,
            // so 0 or a negative number reaches the device property exactly as given.
            set
            {
                this.sessionContext.CommandController.Add(
                    "JrnLineChars_set",
                    () =>
                    {
                        // The device is resolved inside the delegate, so the value is applied to
                        // whatever sessionContext.Device refers to at execution time.
                        this.ConcretizationDevice(this.sessionContext.Device).JrnLineChars = value;
                    });
            }
        }

        /// <summary>
        /// DeviceContractのJrnLineCharsListプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public LineCharsList JrnLineCharsList
        {
            // This list property is read-only; only a "_get" name is registered for it.
            get
            {
                // A new list is built on every read, so two reads return distinct objects, and
                // changes a caller makes to one returned list do not show up in later reads.
                LineCharsList value = new LineCharsList();

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "JrnLineCharsList_get",
                    () =>
                    {
                        ((List<int>)value).AddRange(this.ConcretizationDevice(this.sessionContext.Device).JrnLineCharsList);
                    });
                // An empty device list and a delegate that has not run both produce an empty list
                // here, so the result alone cannot tell the two cases apart.
                return value;
            }
        }

        /// <summary>
        /// DeviceContractのJrnLineHeightプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int JrnLineHeight
        {
            // JrnLineHeight follows the JrnLineChars template, with its own "_get" and "_set"
            // names.
            get
            {
                // The getter falls back to 0 if the delegate has not run before the return.
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "JrnLineHeight_get",
                    () =>
                    {
                        // The device int is returned without conversion.
                        result = this.ConcretizationDevice(this.sessionContext.Device).JrnLineHeight;
                    });
                return result;
            }

            set
            {
                // The captured value is written without conversion or range checks.
                this.sessionContext.CommandController.Add(
                    "JrnLineHeight_set",
                    () =>
                    {
                        this.ConcretizationDevice(this.sessionContext.Device).JrnLineHeight = value;
                    });
            }
        }

        /// <summary>
        /// DeviceContractのJrnLineSpacingプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int JrnLineSpacing
        {
            // JrnLineSpacing follows the same get/set template, with plain int values in both
            // directions.
            get
            {
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "JrnLineSpacing_get",
                    () =>
                    {
                        // The value is taken straight from the device at the time the delegate
                        // runs.
                        result = this.ConcretizationDevice(this.sessionContext.Device).JrnLineSpacing;
                    });
                return result;
            }

            set
            {
                this.sessionContext.CommandController.Add(
                    "JrnLineSpacing_set",
                    () =>
                    {
                        // Any int, including 0 or a negative number, is handed to the device
                        // unchanged.
                        this.ConcretizationDevice(this.sessionContext.Device).JrnLineSpacing = value;
                    });
            }
        }

        /// <summary>
        /// DeviceContractのJrnLineWidthプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int JrnLineWidth
        {
            // JrnLineWidth is read-only: only a "_get" name is registered, and this class offers
            // no path that writes it.
            get
            {
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "JrnLineWidth_get",
                    () =>
                    {
                        // The device int is assigned unchanged; 0 is returned if this never runs.
                        result = this.ConcretizationDevice(this.sessionContext.Device).JrnLineWidth;
                    });
                return result;
            }
        }

        /// <summary>
        /// DeviceContractのJrnLetterQualityプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public bool JrnLetterQuality
        {
            // This is the bool form of the template: the local starts as default(bool), which is
            // false.
            get
            {
                // If the delegate has not run, false is returned, which the caller cannot tell
                // apart from the device reporting false.
                bool result = default(bool);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "JrnLetterQuality_get",
                    () =>
                    {
                        // The device's bool is passed through without conversion.
                        result = this.ConcretizationDevice(this.sessionContext.Device).JrnLetterQuality;
                    });
                return result;
            }

            set
            {
                this.sessionContext.CommandController.Add(
                    "JrnLetterQuality_set",
                    () =>
                    {
                        // The bool is handed to the device unchanged when the delegate runs.
                        this.ConcretizationDevice(this.sessionContext.Device).JrnLetterQuality = value;
                    });
            }
        }

        /// <summary>
        /// DeviceContractのJrnEmptyプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public bool JrnEmpty
        {
            // JrnEmpty is a read-only flag read through the controller.
            get
            {
                // A delegate that never runs makes this getter return false.
                bool result = default(bool);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "JrnEmpty_get",
                    () =>
                    {
                        // The device flag is copied into the captured local.
                        result = this.ConcretizationDevice(this.sessionContext.Device).JrnEmpty;
                    });
                return result;
            }
        }

        /// <summary>
        /// DeviceContractのJrnNearEndプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public bool JrnNearEnd
        {
            // JrnNearEnd is another read-only flag with the same false fallback.
            get
            {
                bool result = default(bool);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "JrnNearEnd_get",
                    () =>
                    {
                        // The device flag is read at execution time, not when the property is
                        // called.
                        result = this.ConcretizationDevice(this.sessionContext.Device).JrnNearEnd;
                    });
                return result;
            }
        }

        /// <summary>
        /// DeviceContractのJrnCartridgeStateプロパティを取得するメソッドです。
        /// </summary>
        /// <remarks>
        /// Microsoft.PointOfServiceのPrinterCartridgeStates列挙型からUnifiedPOS.POSPrinter.V1_3のPrinterCartridgeStates列挙型へ変換します。
        /// </remarks>
        /// <returns>Microsoft.PointOfServiceのPrinterCartridgeStates列挙型からUnifiedPOS.POSPrinter.V1_3のPrinterCartridgeStates列挙型へ変換した値を返します。</returns>
        public UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates JrnCartridgeState
        {
            // JrnCartridgeState is read-only and converted through Convert, like RotateSpecial.
            get
            {
                // Result型を明示的に宣言しない場合は、if文直後の代入処理でエラーが発生する。
                UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates result = default(UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates);
                this.sessionContext.CommandController.Add(
                    "JrnCartridgeState_get",
                    () =>
                    {
                        // Both the device lookup and the Convert lookup happen inside the
                        // delegate. Without that run, the result stays at the zero value of the
                        // V1_3 PrinterCartridgeStates enum.
                        result = (UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates)POSPrinterServiceProviderBehaviorCore.Convert[this.ConcretizationDevice(this.sessionContext.Device).JrnCartridgeState];
                    });
                return result;
            }
        }

        /// <summary>
        /// DeviceContractのJrnCurrentCartridgeプロパティを取得するメソッドです。
        /// </summary>
        /// <remarks>
        /// Microsoft.PointOfServiceのPrinterColors列挙型から数値型へ変換します。
        /// </remarks>
        /// <returns>Microsoft.PointOfServiceのPrinterColors列挙型から数値型へ変換した値を返します。</returns>
        public int JrnCurrentCartridge
        {
            // JrnCurrentCartridge exposes a PrinterColors value as a plain int, and no Convert
            // lookup takes part in either direction.
            get
            {
                // Result型を明示的に宣言しない場合は、if文直後の代入処理でエラーが発生する。
                int result = default(int);
                this.sessionContext.CommandController.Add(
                    "JrnCurrentCartridge_get",
                    () =>
                    {
                        // The cast yields the underlying number of the PrinterColors member. The
                        // returned int therefore uses the Microsoft.PointOfService numbering
                        // directly, not a mapped V1_3 value.
                        result = (int)this.ConcretizationDevice(this.sessionContext.Device).JrnCurrentCartridge;
                    });
                return result;
            }

            set
            {
                this.sessionContext.CommandController.Add(
                    "JrnCurrentCartridge_set",
                    () =>
                    {
                        // A C# cast from int to PrinterColors succeeds for any int, even one that
                        // names no member, so the device receives exactly the number given.
                        // Writing n and reading it back gives n only if the device keeps what it
                        // was given.
                        this.ConcretizationDevice(this.sessionContext.Device).JrnCurrentCartridge = (Microsoft.PointOfService.PrinterColors)value;
                    });
            }
        }

        /// <summary>
        /// DeviceContractのRecLineCharsプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int RecLineChars
        {
            // RecLineChars is the Rec counterpart of JrnLineChars, with identical get/set
            // handling.
            get
            {
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "RecLineChars_get",
                    () =>
                    {
                        // The device int is returned unchanged; the fallback is 0.
                        result = this.ConcretizationDevice(this.sessionContext.Device).RecLineChars;
                    });
                return result;
            }

            set
            {
                this.sessionContext.CommandController.Add(
                    "RecLineChars_set",
                    () =>
                    {
                        // The value is written through as-is, with no range check.
                        this.ConcretizationDevice(this.sessionContext.Device).RecLineChars = value;
                    });
            }
        }

        /// <summary>
        /// DeviceContractのRecLineCharsListプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public UnifiedPOS.POSPrinter.V1_3.LineCharsList RecLineCharsList
        {
            // RecLineCharsList is the Rec counterpart of JrnLineCharsList and is written with the
            // fully qualified V1_3 type name.
            get
            {
                // A fresh list is built per read, so returned lists are never shared between
                // calls.
                UnifiedPOS.POSPrinter.V1_3.LineCharsList value = new UnifiedPOS.POSPrinter.V1_3.LineCharsList();

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "RecLineCharsList_get",
                    () =>
                    {
                        ((List<int>)value).AddRange(this.ConcretizationDevice(this.sessionContext.Device).RecLineCharsList);
                    });
                // The list comes back empty if the device list is empty or the delegate has not
                // run.
                return value;
            }
        }

        /// <summary>
        /// DeviceContractのRecLineHeightプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int RecLineHeight
        {
            // RecLineHeight is a plain int property using the shared template.
            get
            {
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "RecLineHeight_get",
                    () =>
                    {
                        // The device value is assigned to the captured local unchanged.
                        result = this.ConcretizationDevice(this.sessionContext.Device).RecLineHeight;
                    });
                return result;
            }

            set
            {
                this.sessionContext.CommandController.Add(
                    "RecLineHeight_set",
                    () =>
                    {
                        // The setter applies the value unchanged when the delegate executes.
                        this.ConcretizationDevice(this.sessionContext.Device).RecLineHeight = value;
                    });
            }
        }

        /// <summary>
        /// DeviceContractのRecLineSpacingプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int RecLineSpacing
        {
            // RecLineSpacing uses the same get/set template.
            get
            {
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "RecLineSpacing_get",
                    () =>
                    {
                        // The device int is passed through; the result is 0 if this does not run
                        // before the return.
                        result = this.ConcretizationDevice(this.sessionContext.Device).RecLineSpacing;
                    });
                return result;
            }

            set
            {
                this.sessionContext.CommandController.Add(
                    "RecLineSpacing_set",
                    () =>
                    {
                        // No validation is done before the device write.
                        this.ConcretizationDevice(this.sessionContext.Device).RecLineSpacing = value;
                    });
            }
        }

        /// <summary>
        /// DeviceContractのRecLineWidthプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int RecLineWidth
        {
            // RecLineWidth is read-only, with only a "_get" name.
            get
            {
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "RecLineWidth_get",
                    () =>
                    {
                        // The device int is copied into the captured local.
                        result = this.ConcretizationDevice(this.sessionContext.Device).RecLineWidth;
                    });
                return result;
            }
        }

        /// <summary>
        /// DeviceContractのRecLetterQualityプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public bool RecLetterQuality
        {
            // RecLetterQuality is a bool get/set pair; the getter falls back to false.
            get
            {
                bool result = default(bool);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "RecLetterQuality_get",
                    () =>
                    {
                        // The device bool is returned unchanged.
                        result = this.ConcretizationDevice(this.sessionContext.Device).RecLetterQuality;
                    });
                return result;
            }

            set
            {
                this.sessionContext.CommandController.Add(
                    "RecLetterQuality_set",
                    () =>
                    {
                        // The bool is written to the device unchanged.
                        this.ConcretizationDevice(this.sessionContext.Device).RecLetterQuality = value;
                    });
            }
        }

        /// <summary>
        /// DeviceContractのRecEmptyプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public bool RecEmpty
        {
            // RecEmpty is a read-only flag.
            get
            {
                // The result is false if the delegate has not run.
                bool result = default(bool);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "RecEmpty_get",
                    () =>
                    {
                        result = this.ConcretizationDevice(this.sessionContext.Device).RecEmpty;
                    });
                return result;
            }
        }

        /// <summary>
        /// DeviceContractのRecNearEndプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public bool RecNearEnd
        {
            // RecNearEnd is a read-only flag with the same false fallback.
            get
            {
                bool result = default(bool);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "RecNearEnd_get",
                    () =>
                    {
                        result = this.ConcretizationDevice(this.sessionContext.Device).RecNearEnd;
                    });
                return result;
            }
        }

        /// <summary>
        /// DeviceContractのRecSidewaysMaxLinesプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int RecSidewaysMaxLines
        {
            // RecSidewaysMaxLines is a read-only int.
            get
            {
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "RecSidewaysMaxLines_get",
                    () =>
                    {
                        // The device value is returned as-is; 0 if the delegate does not run.
                        result = this.ConcretizationDevice(this.sessionContext.Device).RecSidewaysMaxLines;
                    });
                return result;
            }
        }

        /// <summary>
        /// DeviceContractのRecSidewaysMaxCharsプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int RecSidewaysMaxChars
        {
            // RecSidewaysMaxChars is a read-only int with the same 0 fallback.
            get
            {
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "RecSidewaysMaxChars_get",
                    () =>
                    {
                        result = this.ConcretizationDevice(this.sessionContext.Device).RecSidewaysMaxChars;
                    });
                return result;
            }
        }

        /// <summary>
        /// DeviceContractのRecLinesToPaperCutプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int RecLinesToPaperCut
        {
            // RecLinesToPaperCut is a read-only int read through the controller.
            get
            {
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "RecLinesToPaperCut_get",
                    () =>
                    {
                        // The device int is passed through without conversion.
                        result = this.ConcretizationDevice(this.sessionContext.Device).RecLinesToPaperCut;
                    });
                return result;
            }
        }

        /// <summary>
        /// DeviceContractのRecBarCodeRotationListプロパティを取得するメソッドです。
        /// </summary>
        /// <remarks>
        /// Microsoft.PointOfServiceのRotation列挙型からUnifiedPOS.POSPrinter.V1_3のRotation列挙型へ変換します。
        /// </remarks>
        /// <returns>Microsoft.PointOfServiceのRotation列挙型からUnifiedPOS.POSPrinter.V1_3のRotation列挙型へ変換した値を返します。</returns>
        public RotationList RecBarCodeRotationList
        {
            // RecBarCodeRotationList converts a whole array element by element, rather than a
            // single enum value.
            get
            {
                // The list is created empty before the delegate is registered, so it is returned
                // empty if the delegate has not run.
                RotationList value = new RotationList();
                this.sessionContext.CommandController.Add(
                    "RecBarCodeRotationList_get",
                    () =>
                    {
                        // The device array is read once into a local, and the loop then works on
                        // that local.
                        Microsoft.PointOfService.Rotation[] addItems = this.ConcretizationDevice(this.sessionContext.Device).RecBarCodeRotationList;
                        // Each element is converted through Convert and appended, keeping the
                        // device order. A device array of three rotations yields a RotationList of
                        // three V1_3 rotations in the same order, and an empty array yields an
                        // empty list.
                        foreach (var item in addItems)
                        {
                            ((List<UnifiedPOS.POSPrinter.V1_3.Rotation>)value).Add((UnifiedPOS.POSPrinter.V1_3.Rotation)POSPrinterServiceProviderBehaviorCore.Convert[item]);
                        }
                    });
                // A new RotationList is returned per read, independent of earlier reads.
                return value;
            }
        }

        /// <summary>
        /// DeviceContractのRecBitmapRotationListプロパティを取得するメソッドです。
        /// </summary>
        /// <remarks>
        /// Microsoft.PointOfServiceのRotation列挙型からUnifiedPOS.POSPrinter.V1_3のRotation列挙型へ変換します。
        /// </remarks>
        /// <returns>Microsoft.PointOfServiceのRotation列挙型からUnifiedPOS.POSPrinter.V1_3のRotation列挙型へ変換した値を返します。</returns>
        public RotationList RecBitmapRotationList
        {
            // RecBitmapRotationList works exactly like RecBarCodeRotationList, but reads the
            // bitmap rotation array instead.
            get
            {
                RotationList value = new RotationList();
                this.sessionContext.CommandController.Add(
                    "RecBitmapRotationList_get",
                    () =>
                    {
                        // The array is fetched once when the delegate runs.
                        Microsoft.PointOfService.Rotation[] addItems = this.ConcretizationDevice(this.sessionContext.Device).RecBitmapRotationList;
                        // The elements are converted one by one in device order; an empty array
                        // leaves the list empty.
                        foreach (var item in addItems)
                        {
                            ((List<UnifiedPOS.POSPrinter.V1_3.Rotation>)value).Add((UnifiedPOS.POSPrinter.V1_3.Rotation)POSPrinterServiceProviderBehaviorCore.Convert[item]);
                        }
                    });
                return value;
            }
        }

        /// <summary>
        /// DeviceContractのRecCartridgeStateプロパティを取得するメソッドです。
        /// </summary>
        /// <remarks>
        /// Microsoft.PointOfServiceのPrinterCartridgeStates列挙型からUnifiedPOS.POSPrinter.V1_3のPrinterCartridgeStates列挙型へ変換します。
        /// </remarks>
        /// <returns>Microsoft.PointOfServiceのPrinterCartridgeStates列挙型からUnifiedPOS.POSPrinter.V1_3のPrinterCartridgeStates列挙型へ変換した値を返します。</returns>
        public UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates RecCartridgeState
        {
            // RecCartridgeState is read-only and mapped through Convert.
            get
            {
                // Result型を明示的に宣言しない場合は、if文直後の代入処理でエラーが発生する。
                UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates result = default(UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates);
                this.sessionContext.CommandController.Add(
                    "RecCartridgeState_get",
                    () =>
                    {
                        // The V1_3 result stays at its zero value if this never executes.
                        result = (UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates)POSPrinterServiceProviderBehaviorCore.Convert[this.ConcretizationDevice(this.sessionContext.Device).RecCartridgeState];
                    });
                return result;
            }
        }

        /// <summary>
        /// DeviceContractのRecCurrentCartridgeプロパティを取得するメソッドです。
        /// </summary>
        /// <remarks>
        /// Microsoft.PointOfServiceのPrinterColors列挙型から数値型へ変換します。
        /// </remarks>
        /// <returns>Microsoft.PointOfServiceのPrinterColors列挙型から数値型へ変換した値を返します。</returns>
        public int RecCurrentCartridge
        {
            // RecCurrentCartridge carries a PrinterColors value as an int with plain casts, like
            // JrnCurrentCartridge.
            get
            {
                // Result型を明示的に宣言しない場合は、if文直後の代入処理でエラーが発生する。
                int result = default(int);
                this.sessionContext.CommandController.Add(
                    "RecCurrentCartridge_get",
                    () =>
                    {
                        // The underlying number of the enum member is returned, without a Convert
                        // mapping.
                        result = (int)this.ConcretizationDevice(this.sessionContext.Device).RecCurrentCartridge;
                    });
                return result;
            }

            set
            {
                this.sessionContext.CommandController.Add(
                    "RecCurrentCartridge_set",
                    () =>
                    {
                        // Any int is accepted by the cast and passed to the device as that number.
                        this.ConcretizationDevice(this.sessionContext.Device).RecCurrentCartridge = (Microsoft.PointOfService.PrinterColors)value;
                    });
            }
        }

        /// <summary>
        /// DeviceContractのSlpLineCharsプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int SlpLineChars
        {
            // SlpLineChars is the Slp counterpart of JrnLineChars and RecLineChars.
            get
            {
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "SlpLineChars_get",
                    () =>
                    {
                        // The device int is returned unchanged, with a 0 fallback.
                        result = this.ConcretizationDevice(this.sessionContext.Device).SlpLineChars;
                    });
                return result;
            }

            set
            {
                this.sessionContext.CommandController.Add(
                    "SlpLineChars_set",
                    () =>
                    {
                        // The value is written through without checks.
                        this.ConcretizationDevice(this.sessionContext.Device).SlpLineChars = value;
                    });
            }
        }

        /// <summary>
        /// DeviceContractのSlpLineCharsListプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public UnifiedPOS.POSPrinter.V1_3.LineCharsList SlpLineCharsList
        {
            // SlpLineCharsList copies the device's int list into a new V1_3 list on each read.
            get
            {
                // A new list per call keeps the results of separate reads independent.
                UnifiedPOS.POSPrinter.V1_3.LineCharsList value = new UnifiedPOS.POSPrinter.V1_3.LineCharsList();

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "SlpLineCharsList_get",
                    () =>
                    {
                        ((List<int>)value).AddRange(this.ConcretizationDevice(this.sessionContext.Device).SlpLineCharsList);
                    });
                // An empty list results both from an empty device list and from a delegate that
                // has not run.
                return value;
            }
        }

        /// <summary>
        /// DeviceContractのSlpLineHeightプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int SlpLineHeight
        {
            // SlpLineHeight is a plain int get/set pair.
            get
            {
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "SlpLineHeight_get",
                    () =>
                    {
                        // The device value is assigned unchanged to the captured local.
                        result = this.ConcretizationDevice(this.sessionContext.Device).SlpLineHeight;
                    });
                return result;
            }

            set
            {
                this.sessionContext.CommandController.Add(
                    "SlpLineHeight_set",
                    () =>
                    {
                        // The value is applied unchanged when the delegate runs.
                        this.ConcretizationDevice(this.sessionContext.Device).SlpLineHeight = value;
                    });
            }
        }

        /// <summary>
        /// DeviceContractのSlpLineSpacingプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int SlpLineSpacing
        {
            // SlpLineSpacing uses the same template as the Jrn and Rec spacing properties.
            get
            {
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "SlpLineSpacing_get",
                    () =>
                    {
                        // The device int is passed through.
                        result = this.ConcretizationDevice(this.sessionContext.Device).SlpLineSpacing;
                    });
                return result;
            }

            set
            {
                this.sessionContext.CommandController.Add(
                    "SlpLineSpacing_set",
                    () =>
                    {
                        // The device receives the value exactly as given.
                        this.ConcretizationDevice(this.sessionContext.Device).SlpLineSpacing = value;
                    });
            }
        }

        /// <summary>
        /// DeviceContractのSlpLineWidthプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int SlpLineWidth
        {
            // SlpLineWidth is read-only.
            get
            {
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "SlpLineWidth_get",
                    () =>
                    {
                        // The result is the device int, or 0 without a delegate run.
                        result = this.ConcretizationDevice(this.sessionContext.Device).SlpLineWidth;
                    });
                return result;
            }
        }

        /// <summary>
        /// DeviceContractのSlpLetterQualityプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public bool SlpLetterQuality
        {
            // SlpLetterQuality is a bool get/set pair with a false fallback.
            get
            {
                bool result = default(bool);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "SlpLetterQuality_get",
                    () =>
                    {
                        // The device bool is returned unchanged.
                        result = this.ConcretizationDevice(this.sessionContext.Device).SlpLetterQuality;
                    });
                return result;
            }

            set
            {
                this.sessionContext.CommandController.Add(
                    "SlpLetterQuality_set",
                    () =>
                    {
                        // The bool is written to the device as given.
                        this.ConcretizationDevice(this.sessionContext.Device).SlpLetterQuality = value;
                    });
            }
        }

        /// <summary>
        /// DeviceContractのSlpEmptyプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public bool SlpEmpty
        {
            // SlpEmpty is a read-only flag.
            get
            {
                // The getter returns false if the delegate has not run.
                bool result = default(bool);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "SlpEmpty_get",
                    () =>
                    {
                        result = this.ConcretizationDevice(this.sessionContext.Device).SlpEmpty;
                    });
                return result;
            }
        }

        /// <summary>
        /// DeviceContractのSlpNearEndプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public bool SlpNearEnd
        {
            // SlpNearEnd is a read-only flag with the same false fallback.
            get
            {
                bool result = default(bool);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "SlpNearEnd_get",
                    () =>
                    {
                        result = this.ConcretizationDevice(this.sessionContext.Device).SlpNearEnd;
                    });
                return result;
            }
        }

        /// <summary>
        /// DeviceContractのSlpSidewaysMaxLinesプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int SlpSidewaysMaxLines
        {
            // SlpSidewaysMaxLines is a read-only int.
            get
            {
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "SlpSidewaysMaxLines_get",
                    () =>
                    {
                        // The device value is passed through, with 0 as the fallback.
                        result = this.ConcretizationDevice(this.sessionContext.Device).SlpSidewaysMaxLines;
                    });
                return result;
            }
        }

        /// <summary>
        /// DeviceContractのSlpSidewaysMaxCharsプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int SlpSidewaysMaxChars
        {
            // SlpSidewaysMaxChars is a read-only int.
            get
            {
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "SlpSidewaysMaxChars_get",
                    () =>
                    {
                        result = this.ConcretizationDevice(this.sessionContext.Device).SlpSidewaysMaxChars;
                    });
                return result;
            }
        }

        /// <summary>
        /// DeviceContractのSlpMaxLinesプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int SlpMaxLines
        {
            // SlpMaxLines is a read-only int read through the controller.
            get
            {
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "SlpMaxLines_get",
                    () =>
                    {
                        // The device int is copied without conversion.
                        result = this.ConcretizationDevice(this.sessionContext.Device).SlpMaxLines;
                    });
                return result;
            }
        }

        /// <summary>
        /// DeviceContractのSlpLinesNearEndToEndプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public int SlpLinesNearEndToEnd
        {
            // SlpLinesNearEndToEnd is a read-only int with a 0 fallback.
            get
            {
                int result = default(int);

                // getプロパティを参照するためにこの定型処理を挿入することで、
                // 処理が実行されるまで待機してから値が取得できるようになる
                this.sessionContext.CommandController.Add(
                    "SlpLinesNearEndToEnd_get",
                    () =>
                    {
                        // The device value is assigned unchanged.
                        result = this.ConcretizationDevice(this.sessionContext.Device).SlpLinesNearEndToEnd;
                    });
                return result;
            }
        }

        /// <summary>
        /// DeviceContractのSlpBarCodeRotationListプロパティを取得するメソッドです。
        /// </summary>
        /// <remarks>
        /// Microsoft.PointOfServiceのRotation列挙型からUnifiedPOS.POSPrinter.V1_3のRotation列挙型へ変換します。
        /// </remarks>
        /// <returns>Microsoft.PointOfServiceのRotation列挙型からUnifiedPOS.POSPrinter.V1_3のRotation列挙型へ変換した値を返します。</returns>
        public RotationList SlpBarCodeRotationList
        {
            // SlpBarCodeRotationList converts the Slp bar code rotation array into a V1_3
            // RotationList element by element.
            get
            {
                // The list stays empty unless the delegate runs before the return.
                RotationList value = new RotationList();
                this.sessionContext.CommandController.Add(
                    "SlpBarCodeRotationList_get",
                    () =>
                    {
                        Microsoft.PointOfService.Rotation[] addItems = this.ConcretizationDevice(this.sessionContext.Device).SlpBarCodeRotationList;
                        // Each element is mapped through Convert and appended in device order; two
                        // device entries give two list entries.
                        foreach (var item in addItems)
                        {
                            ((List<UnifiedPOS.POSPrinter.V1_3.Rotation>)value).Add((UnifiedPOS.POSPrinter.V1_3.Rotation)POSPrinterServiceProviderBehaviorCore.Convert[item]);
                        }
                    });
                return value;
            }
        }

        /// <summary>
        /// DeviceContractのSlpBitmapRotationListプロパティを取得するメソッドです。
        /// </summary>
        /// <remarks>
        /// Microsoft.PointOfServiceのRotation列挙型からUnifiedPOS.POSPrinter.V1_3のRotation列挙型へ変換します。
        /// </remarks>
        /// <returns>Microsoft.PointOfServiceのRotation列挙型からUnifiedPOS.POSPrinter.V1_3のRotation列挙型へ変換した値を返します。</returns>
        public RotationList SlpBitmapRotationList
        {
            // SlpBitmapRotationList follows the same element-by-element conversion as the other
            // rotation lists.
            get
            {
                RotationList value = new RotationList();
                this.sessionContext.CommandController.Add(
                    "SlpBitmapRotationList_get",
                    () =>
                    {
                        Microsoft.PointOfService.Rotation[] addItems = this.ConcretizationDevice(this.sessionContext.Device).SlpBitmapRotationList;
                        // Element order is preserved, and an empty device array gives an empty
                        // list.
                        foreach (var item in addItems)
                        {
                            ((List<UnifiedPOS.POSPrinter.V1_3.Rotation>)value).Add((UnifiedPOS.POSPrinter.V1_3.Rotation)POSPrinterServiceProviderBehaviorCore.Convert[item]);
                        }
                    });
                return value;
            }
        }

        /// <summary>
        /// DeviceContractのSlpPrintSideプロパティを取得するメソッドです。
        /// </summary>
        /// <remarks>
        /// Microsoft.PointOfServiceのPrinterSide列挙型からUnifiedPOS.POSPrinter.V1_3のPrinterSide列挙型へ変換します。
        /// </remarks>
        /// <returns>Microsoft.PointOfServiceのPrinterSide列挙型からUnifiedPOS.POSPrinter.V1_3のPrinterSide列挙型へ変換した値を返します。</returns>
        public UnifiedPOS.POSPrinter.V1_3.PrinterSide SlpPrintSide
        {
            // SlpPrintSide is a read-only enum mapped through Convert. Its local is named value,
            // which is allowed because value is a contextual keyword only inside set accessors.
            get
            {
                // Value型を明示的に宣言しない場合は、if文直後の代入処理でエラーが発生する。
                UnifiedPOS.POSPrinter.V1_3.PrinterSide value = default(UnifiedPOS.POSPrinter.V1_3.PrinterSide);
                // The local is assigned only inside the delegate, so without a run the zero value
                // of the V1_3 PrinterSide enum is returned.
                this.sessionContext.CommandController.Add(
                    "SlpPrintSide_get",
                    () =>
                    {
                        // The device PrinterSide is the Convert key, and the entry found is cast
                        // to the V1_3 PrinterSide.
                        value = (UnifiedPOS.POSPrinter.V1_3.PrinterSide)POSPrinterServiceProviderBehaviorCore.Convert[this.ConcretizationDevice(this.sessionContext.Device).SlpPrintSide];
                    });
                return value;
            }
        }

        /// <summary>
        /// DeviceContractのSlpCartridgeStateプロパティを取得するメソッドです。
        /// </summary>
        /// <remarks>
        /// Microsoft.PointOfServiceのPrinterCartridgeStates列挙型からUnifiedPOS.POSPrinter.V1_3のPrinterCartridgeStates列挙型へ変換します。
        /// </remarks>
        /// <returns>Microsoft.PointOfServiceのPrinterCartridgeStates列挙型からUnifiedPOS.POSPrinter.V1_3のPrinterCartridgeStates列挙型へ変換した値を返します。</returns>
        public UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates SlpCartridgeState
        {
            // SlpCartridgeState is read-only and mapped through Convert, like the Jrn and Rec
            // cartridge states.
            get
            {
                // Value型を明示的に宣言しない場合は、if文直後の代入処理でエラーが発生する。
                UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates value = default(UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates);
                this.sessionContext.CommandController.Add(
                    "SlpCartridgeState_get",
                    () =>
                    {
                        // The result stays at the enum's zero value if this does not run.
                        value = (UnifiedPOS.POSPrinter.V1_3.PrinterCartridgeStates)POSPrinterServiceProviderBehaviorCore.Convert[this.ConcretizationDevice(this.sessionContext.Device).SlpCartridgeState];
                    });
                return value;
            }
        }

        /// <summary>
        /// DeviceContractのSlpCurrentCartridgeプロパティを取得するメソッドです。
        /// </summary>
        /// <remarks>
        /// Microsoft.PointOfServiceのPrinterColors列挙型から数値型へ変換します。
        /// </remarks>
        /// <returns>Microsoft.PointOfServiceのPrinterColors列挙型から数値型へ変換した値を返します。</returns>
        public int SlpCurrentCartridge
        {
            // SlpCurrentCartridge uses int/PrinterColors casts. In the getter, value is an
            // ordinary local; in the setter below, it is the assigned value.
            get
            {
                // Value型を明示的に宣言しない場合は、if文直後の代入処理でエラーが発生する。
                int value = default(int);
                this.sessionContext.CommandController.Add(
                    "SlpCurrentCartridge_get",
                    () =>
                    {
                        // The underlying number of the device's PrinterColors member is returned,
                        // unmapped.
                        value = (int)this.ConcretizationDevice(this.sessionContext.Device).SlpCurrentCartridge;
                    });
                return value;
            }

            set
            {
                this.sessionContext.CommandController.Add(
                    "SlpCurrentCartridge_set",
                    () =>
                    {
                        // The cast passes any int, named member or not, straight to the device.
                        this.ConcretizationDevice(this.sessionContext.Device).SlpCurrentCartridge = (Microsoft.PointOfService.PrinterColors)value;
                    });
            }
        }

        /// <summary>
        /// DeviceContractのCapConcurrentPageModeプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public bool CapConcurrentPageMode
        {
            // CapConcurrentPageMode is a read-only capability flag that falls back to false.
            get
            {
                // Value型を明示的に宣言しない場合は、if文直後の代入処理でエラーが発生する。
                bool value = default(bool);
                this.sessionContext.CommandController.Add(
                    "CapConcurrentPageMode_get",
                    () =>
                    {
                        // The device flag is copied into the captured local.
                        value = this.ConcretizationDevice(this.sessionContext.Device).CapConcurrentPageMode;
                    });
                return value;
            }
        }

        /// <summary>
        /// DeviceContractのCapRecPageModeプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public bool CapRecPageMode
        {
            // CapRecPageMode is a read-only capability flag with a false fallback.
            get
            {
                // Value型を明示的に宣言しない場合は、if文直後の代入処理でエラーが発生する。
                bool value = default(bool);
                this.sessionContext.CommandController.Add(
                    "CapRecPageMode_get",
                    () =>
                    {
                        value = this.ConcretizationDevice(this.sessionContext.Device).CapRecPageMode;
                    });
                return value;
            }
        }

        /// <summary>
        /// DeviceContractのCapSlpPageModeプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public bool CapSlpPageMode
        {
            // CapSlpPageMode is a read-only capability flag with a false fallback.
            get
            {
                // Value型を明示的に宣言しない場合は、if文直後の代入処理でエラーが発生する。
                bool value = default(bool);
                this.sessionContext.CommandController.Add(
                    "CapSlpPageMode_get",
                    () =>
                    {
                        value = this.ConcretizationDevice(this.sessionContext.Device).CapSlpPageMode;
                    });
                return value;
            }
        }

        /// <summary>
        /// DeviceContractのCurrentSlpPrintAreaプロパティを取得するメソッドです。
        /// </summary>
        /// <returns>ドキュメントに記載された値を返します。</returns>
        public System.Drawing.Point CurrentSlpPrintArea
        {
            // CurrentSlpPrintArea returns a System.Drawing.Point whose default is (0, 0), and that
            // default is what callers see if the delegate has not run.
            get
            {
                // Value型を明示的に宣言しない場合は、if文直後の代入処理でエラーが発生する。
                System.Drawing.Point value = default(System.Drawing.Point);
                this.sessionContext.CommandController.Add(
                    "CurrentSlpPrintArea_get",
                    () =>
                    {
                        // Point is a struct, so the assignment copies the device's coordinates
                        // into the local.
                        value = this.ConcretizationDevice(this.sessionContext.Device).CurrentSlpPrintArea;
                    });
                // The returned Point is a separate copy; changing it does not affect the device.
                return value;
            }
        }
    }
}
