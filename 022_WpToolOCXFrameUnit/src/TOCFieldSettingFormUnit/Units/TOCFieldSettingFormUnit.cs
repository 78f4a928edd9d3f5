/*
 * Runs the static constructors of the Borland runtime and VCL types, including Math, then
 * CYVEVIAMessagesUnit and DocumentGeneratorStrings, in that order, and then calls an empty
 * Initialize method. Each initializer runs at most once per application domain, so types already
 * set up elsewhere cost nothing.
 */
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace TOCFieldSettingFormUnit.Units
{

    public sealed class TOCFieldSettingFormUnit
    {
        static TOCFieldSettingFormUnit()
        {
            // Returns at once, because this class's own initializer is already running on the
            // current thread.
            RunClassConstructor(typeof(TOCFieldSettingFormUnit).TypeHandle);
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
            RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            // Math is the only type in this list that the field and group frame classes above do
            // not also name.
            RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RunClassConstructor(typeof(DocumentGeneratorStrings.Units.DocumentGeneratorStrings).TypeHandle);
            // Runs only after all listed initializers succeeded. If one throws,
            // TypeInitializationException ends the static constructor here.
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
            private static TTOCFieldSettingForm TTOCFieldSettingForm;
        }
    }
}
