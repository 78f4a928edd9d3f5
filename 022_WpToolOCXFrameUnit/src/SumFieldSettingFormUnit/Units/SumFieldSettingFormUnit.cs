/*
 * Runs the static constructors of the listed types in order and then calls an empty Initialize
 * method. One entry is FieldFormatFrameUnit, whose own static constructor pulls in further types
 * before this list continues.
 */
using static System.Runtime.CompilerServices.RuntimeHelpers;

namespace SumFieldSettingFormUnit.Units
{

    public sealed class SumFieldSettingFormUnit
    {
        static SumFieldSettingFormUnit()
        {
            RunClassConstructor(typeof(SumFieldSettingFormUnit).TypeHandle);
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
            // Triggering FieldFormatFrameUnit here runs its static constructor in full. The types
            // it lists that are not yet done (StdCtrls, ComCtrls and NjXMLFieldFormatManagerUnit)
            // are initialized at this point, so the calls below for those same types return at
            // once.
            RunClassConstructor(typeof(FieldFormatFrameUnit.Units.FieldFormatFrameUnit).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RunClassConstructor(typeof(FieldSettingFrameUnit.Units.FieldSettingFrameUnit).TypeHandle);
            RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            RunClassConstructor(typeof(NjXMLAddressManagerUnit.Units.NjXMLAddressManagerUnit).TypeHandle);
            RunClassConstructor(typeof(NjXMLFieldFormatManagerUnit.Units.NjXMLFieldFormatManagerUnit).TypeHandle);
            RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
            // Reached only if every listed initializer, including those triggered through
            // FieldFormatFrameUnit, finished without throwing.
            Initialize();
        }

        public static void Initialize()
        {
        }

        private static class UnitTypes
        {
            /// <summary>
            /// UnitTypes never assigns this private field, so it stays null.
            /// </summary>
            private static TSumFieldSettingForm TSumFieldSettingForm;
        }
    }
}
