/*
 * Initializes the print tree frame unit, keeps the image keys for its three checkbox states, and
 * registers the frame component for design time. The static constructor runs the listed dependency
 * initializers in order; it includes the model/view, row, grid, image list, theme and image
 * builder units. Register is separate from initialization: it only takes effect when a design
 * environment calls it. It passes the component class to Classes.RegisterComponents.
 * TypeReferences names the column, frame and component types.
 */
namespace PrintTreeFrameUnit.Units
{
    using System;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using MvEndlessControlUnit;
    using MvViewUnit;
    using RowUnit;
    using MvModelUnit;
    using MvModelViewControlsUnit;
    using PrintTreeUnit;

    /// <summary>
    /// The class is sealed, holding a constant table, a static constructor, a single static
    /// function and a nested class.
    /// </summary>
    public sealed class PrintTreeFrameUnit
    {
        #region Constants

        /// <summary>
        /// Index 0 is unchecked, 1 is checked and 2 is dimmed. A lookup by position depends on this
        /// order, and adding a state needs a fourth key. The readonly modifier fixes only the array
        /// reference: elements can still be reassigned at run time.
        /// </summary>
        internal static readonly string[] ImageKeys = new string[] { "checkbox_unchecked", "checkbox_checked", "checkbox_dimmed" };
        #endregion // Constants

        /// <summary>
        /// Static field initializers such as ImageKeys run before this constructor's body, so the
        /// keys are already set when the dependencies initialize.
        /// </summary>
        static PrintTreeFrameUnit() // autoinitialization section
        {
            #region Static Constructor

            // This type's initializer is already in progress on this thread, so the call returns
            // at once.
            RuntimeHelpers.RunClassConstructor(typeof(PrintTreeFrameUnit).TypeHandle);

            // needs
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            // The VCL base units come first, in the same order as the logo settings unit.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            // The model/view units are interleaved with VCL units. Row and model come before
            // StdCtrls, and the model/view controls come after it.
            RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            // PrintTreeUnit is initialized here, after Contnrs and before the grid and image list
            // units.
            RuntimeHelpers.RunClassConstructor(typeof(PrintTreeUnit.Units.PrintTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
            // Math and then the settings unit are initialized before Types and Themes.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            // Themes is initialized before the image builder unit.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Themes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(IImageBuilderUnit.Units.IImageBuilderUnit).TypeHandle);
            // DelphiUnityUnit is the last dependency. The constructor has nothing to do after it.
            RuntimeHelpers.RunClassConstructor(typeof(DelphiUnityUnit.Units.DelphiUnityUnit).TypeHandle);

            #endregion // Static Constructor
        }
        #region Functions

        /// <summary>
        /// Design-time entry point; registers the frame component on the palette page named
        /// CYVEVIA.
        /// </summary>
        public static void Register()
        {
            // Passes a one-element array holding the value read from TPrintTreeFrameComponent.gy.
            // As a result, exactly one component class is registered on the named palette page per
            // call.
            Classes.RegisterComponents("CYVEVIA", new __na21253d601aa31a4612b438b[] { TPrintTreeFrameComponent.gy.Value });
        }
        #endregion // Functions
        #region Nested Types
        /// <summary>
        /// A nested class whose private static fields name the column, frame and component types.
        /// None of them is assigned here, so each stays null.
        /// </summary>
        static class TypeReferences
        {
            private static TPrintTreeFrameColumn TPrintTreeFrameColumn;
            private static TPrintTreeFrame TPrintTreeFrame;
            /// <summary>
            /// This is the same type whose gy member Register reads above.
            /// </summary>
            private static TPrintTreeFrameComponent TPrintTreeFrameComponent;
        }
        #endregion // Nested Types
    }
}
