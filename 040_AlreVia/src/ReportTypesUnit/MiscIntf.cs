/*
 * Declares value types for report layout and printing: scale factors, points and page margins, a
 * set of printout options, and a viewport setting with defaults and a field-by-field comparison.
 * It also declares TInForest, a static hub through which the rest of the program raises three
 * program-wide callbacks. Each callback lives in one static field, so subscribing replaces an
 * earlier handler instead of chaining, and unsubscribing clears the field only for the current
 * handler. The Do methods call the current handler when one is set and otherwise do nothing or
 * return null. Every type here first runs the class constructor of Units.ReportTypesUnit from its
 * static constructor.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace ReportTypesUnit
{
    /// <summary>
    /// Auto layout lets the runtime reorder fields, so no code may rely on their order in memory.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    [TUnitName("ReportTypesUnit")]
    public struct TScale
    {
        public double X;
        public double Y;

        static TScale()
        {        
            // Runs the unit's class constructor before the struct's statics are first touched.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ReportTypesUnit).TypeHandle);
        }
    }

    [StructLayout(LayoutKind.Auto)]
    [TUnitName("ReportTypesUnit")]
    public struct TPointMM
    {
        public double X;
        public double Y;

        static TPointMM()
        {        
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ReportTypesUnit).TypeHandle);
        }
    }

    [StructLayout(LayoutKind.Auto)]
    [TUnitName("ReportTypesUnit")]
    public struct TPrintoutOptions
    {
        public string PageSequence;
        public bool FolderPages;
        public TPageNumberUsage PageNumberUsage;
        /// <summary>
        /// Copies is a Byte, so it holds only 0 to 255.
        /// </summary>
        public Byte Copies;
        public bool CollateReports;
        public bool Turn180Degrees;
        public int PagesPerSheet;
        public Borland.Vcl.TPrinterOrientation PaperOrientation;
        public TPaperSize PaperSize;
        public TDuplexMode DuplexMode;
        public int PaperTrayIndex;
        public TPageOrientationUsage OrientationUsage;
        public TMarginUsage MarginUsage;
        /// <summary>
        /// Both margin structs are embedded by value, so copying the options copies both margin
        /// sets.
        /// </summary>
        public TPageMarginsMM MarginsMM;
        public TPageMarginsMM SpecialMarginsMM;
        public TScalingMode ScalingMode;

        static TPrintoutOptions()
        {        
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ReportTypesUnit).TypeHandle);
        }
    }

    [StructLayout(LayoutKind.Auto)]
    [TUnitName("ReportTypesUnit")]
    public struct TPageMarginsMM
    {
        public double Left;
        public double Top;
        public double Right;
        public double Bottom;

        static TPageMarginsMM()
        {        
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ReportTypesUnit).TypeHandle);
        }
    }

    [StructLayout(LayoutKind.Auto)]
    [TUnitName("ReportTypesUnit")]
    public struct TViewportDpiAndScale
    {
        public int DPI;
        public int Scale;
        public int WndX;
        public int WndY;
        public int ViewPortX;
        public int ViewPortY;
        public TViewPortType ViewPortType;

        /// <summary>
        /// A new struct holds zero in every field; Init must be called to get these defaults, for
        /// example DPI 300 and Scale 100 instead of 0.
        /// </summary>
        public void Init()
        {
            DPI = 300;
            Scale = 100;
            WndX = 300;
            WndY = 300;
            ViewPortX = 96;
            ViewPortY = 96;
            ViewPortType = TViewPortType.vptPrinter;
        }

        public bool IsEqual(TViewportDpiAndScale CmpItem)
        {
            bool Result;
            // Any single differing field makes the result false. Example: two values both set by
            // Init are equal; changing Scale to 150 on one of them makes IsEqual return false.
            if ((DPI != CmpItem.DPI) || (Scale != CmpItem.Scale) || (WndX != CmpItem.WndX) || (WndY != CmpItem.WndY) || (ViewPortX != CmpItem.ViewPortX) || (ViewPortY != CmpItem.ViewPortY) || (!ViewPortType.Equals(CmpItem.ViewPortType)))
                Result = false;
            else
                Result = true;
            return Result;
        }

        static TViewportDpiAndScale()
        {        
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ReportTypesUnit).TypeHandle);
        }
    }

    /// <summary>
    ///  for easier approach from the outside
    /// </summary>
    [TUnitName("ReportTypesUnit")]
    public partial class TInForest
    {
        //// this is really all the application must know about controllling the report

        internal static bool FTrue;
        /// <summary>
        /// Each handler field is static, so one handler serves the whole program.
        /// </summary>
        internal static TReportResizeEvent FOnReportResize;
        internal static TCreatePropertyPanelEvent FOnCreatePropertyPanel;
        internal static TNotifyViewsEvent FOnNotifyViews;

        public delegate void TReportResizeEvent();
        public delegate IPropertyPanel TCreatePropertyPanelEvent(object AOwner);
        public delegate void TNotifyViewsEvent(TControl Sender, TMessage Msg);
        public static void DoReportResize()
        {
            // Does nothing when no handler is set.
            if (FOnReportResize != null) FOnReportResize();
        }

        public static IPropertyPanel DoCreatePropertyPanel(System.ComponentModel.Component AOwner)
        {
            IPropertyPanel Result;
            // Returns null when no handler is set, so callers must cope with a missing panel.
            if (FOnCreatePropertyPanel != null)
                Result = FOnCreatePropertyPanel(AOwner);
            else Result = null;
            return Result;
        }

        public static void DoNotifyViews(TControl Sender, [In] TMessage Msg)
        {
            if (FOnNotifyViews != null) FOnNotifyViews(Sender, Msg);
        }

        [Browsable(false)]
        public static bool True
        {
            /// <exclude/>
            get
            {
                // FTrue is static, so every caller shares one value.
                return FTrue;
            }
            /// <exclude/>
            set
            {
                FTrue = value;
            }
        }

        /// <summary>
        /// Synchronized on a static method locks on the type, so these accessors and the event
        /// accessors below serialize with one another.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static TReportResizeEvent get_OnReportResize()
        {
            return FOnReportResize;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void set_OnReportResize(TReportResizeEvent Value)
        {
            FOnReportResize = Value;
        }

        [Browsable(false)]
        public static event TReportResizeEvent OnReportResize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Replaces an earlier handler instead of chaining: after adding A and then B, only
                // B runs.
                set_OnReportResize(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Clears the field only when value is the current handler; in the example above,
                // removing A leaves B in place, while removing B clears it.
                if (get_OnReportResize() == value) set_OnReportResize(null);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static TCreatePropertyPanelEvent get_OnCreatePropertyPanel()
        {
            return FOnCreatePropertyPanel;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void set_OnCreatePropertyPanel(TCreatePropertyPanelEvent Value)
        {
            FOnCreatePropertyPanel = Value;
        }

        [Browsable(false)]
        public static event TCreatePropertyPanelEvent OnCreatePropertyPanel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Same replacing behaviour: the latest subscriber is the only one asked to create
                // a panel.
                set_OnCreatePropertyPanel(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnCreatePropertyPanel() == value) set_OnCreatePropertyPanel(null);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static TNotifyViewsEvent get_OnNotifyViews()
        {
            return FOnNotifyViews;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void set_OnNotifyViews(TNotifyViewsEvent Value)
        {
            FOnNotifyViews = Value;
        }

        [Browsable(false)]
        public static event TNotifyViewsEvent OnNotifyViews
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Same replacing behaviour: only the latest subscriber receives view
                // notifications.
                set_OnNotifyViews(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnNotifyViews() == value) set_OnNotifyViews(null);
            }
        }

        /// <exclude/>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        /// <exclude/>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        /// <exclude/>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TInForest()
        {        
            // Forces the unit's class constructor to run before TInForest's static members are
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.ReportTypesUnit).TypeHandle);
        }
    }
}
