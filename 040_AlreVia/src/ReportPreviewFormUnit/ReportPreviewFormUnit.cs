/*
 * Holds two parallel arrays of image keys and initializes its dependency units before its empty
 * Initialization. The static constructor fills the arrays right after the call on its own type and
 * before any dependency. They are therefore set even when a dependency loops back here:
 * ReportGeneratorManagerUnit reaches PreviewGeneratorUnit, which names this unit, and that call
 * returns early while this constructor is still running.
 */
using System;
using System.Runtime.CompilerServices;

namespace ReportPreviewFormUnit
{
    namespace Units
    {
        public sealed class ReportPreviewFormUnit
        {
            /// <summary>
            /// ImageKeys and DisabledImageKeys match by index: seven entries each, in the same
            /// order, with every disabled key being the enabled key plus "_disabled". A new entry
            /// in one array needs its partner at the same position in the other.
            /// </summary>
            internal static readonly string[] ImageKeys;
            /// <summary>
            /// readonly stops the field from being reassigned outside this static constructor, but
            /// being internal, the array elements can still be overwritten by any code in the
            /// assembly.
            /// </summary>
            internal static readonly string[] DisabledImageKeys;
            public static void Initialization ()
            {
            }
            static ReportPreviewFormUnit ()
            {
                // The runtime won't re-enter a static constructor already running on this thread,
                // so this call on the type itself returns at once.
                RuntimeHelpers.RunClassConstructor(typeof(global::ReportPreviewFormUnit.Units.ReportPreviewFormUnit).TypeHandle);
                // Example: index 0 is "fit_to_size" here and "fit_to_size_disabled" below; index 6
                // is "navigate_end" and "navigate_end_disabled".
                global::ReportPreviewFormUnit.Units.ReportPreviewFormUnit.ImageKeys = new string[]{"fit_to_size", "view_1_1", "fit_to_width", "navigate_beginning", "navigate_left", "navigate_right", "navigate_end"};
                global::ReportPreviewFormUnit.Units.ReportPreviewFormUnit.DisabledImageKeys = new string[]{"fit_to_size_disabled", "view_1_1_disabled", "fit_to_width_disabled", "navigate_beginning_disabled", "navigate_left_disabled", "navigate_right_disabled", "navigate_end_disabled"};
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportPreviewPanelUnit.Units.ReportPreviewPanelUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ToolWin).TypeHandle);
                // Trace: if this unit is touched first, this call runs ReportGeneratorManagerUnit,
                // then PreviewGeneratorUnit, whose call back to this type returns early. The
                // arrays above are already filled by then, but this unit's Initialization runs
                // after theirs.
                RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(IImageBuilderUnit.Units.IImageBuilderUnit).TypeHandle);
                RuntimeHelpers.RunClassConstructor(typeof(DelphiUnityUnit.Units.DelphiUnityUnit).TypeHandle);
                global::ReportPreviewFormUnit.Units.ReportPreviewFormUnit.Initialization();
            }
            protected ReportPreviewFormUnit ()
            {
            }
        }
    }
}
