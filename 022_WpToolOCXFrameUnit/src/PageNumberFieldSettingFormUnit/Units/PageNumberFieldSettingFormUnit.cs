/*
 * Runs the static constructors of the Borland runtime and VCL types listed, ExtCtrls before
 * StdCtrls, and then calls an empty Initialize method. The list names no types from the program
 * itself, so this is the shortest initialization chain among these classes.
 */
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace PageNumberFieldSettingFormUnit.Units
{

    public sealed class PageNumberFieldSettingFormUnit
    {
        static PageNumberFieldSettingFormUnit()
        {
            // Returns at once, because the runtime treats this class's own running initializer as
            // already started on this thread.
            RunClassConstructor(typeof(PageNumberFieldSettingFormUnit).TypeHandle);
            RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            // Runs only if every listed initializer completed without throwing.
            Initialize();
        }

        public static void Initialize()
        {
        }

        private static class UnitTypes
        {
            /// <summary>
            /// UnitTypes never assigns this private field, so it keeps its default null.
            /// </summary>
            private static TPageNumberFieldSettingForm TPageNumberFieldSettingForm;
        }
    }
}
