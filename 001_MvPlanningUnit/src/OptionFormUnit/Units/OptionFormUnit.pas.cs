/*
 * Holds a byte constant and a static constructor that runs the class constructors of the VCL and
 * application units this unit depends on, in the listed order, before calling the empty
 * InitializeUnit. The list reaches the options, file-name composer, settings, audit, storage and
 * connection units, so the first use of this class that triggers type initialization brings all of
 * them up first. Reading the constant does not trigger it.
 */
namespace OptionFormUnit.Units
{
    using System;
    using System.Runtime.CompilerServices;

    public sealed class OptionFormUnit
    {
        /// <summary>
        /// As a const it is copied into each caller at compile time, so reading it does not run the
        /// static constructor, and a new value only reaches callers once they are rebuilt. Being a
        /// byte, it widens implicitly to int wherever an index is expected.
        /// </summary>
        public const byte PathColumnIndex = 1;

        static OptionFormUnit()
        {
            // The class itself is listed first. RuntimeHelpers.RunClassConstructor returns at once
            // for a type whose constructor is already running on the same thread, so that entry
            // does not recurse.
            Type[] usedUnits =
            {
                typeof(OptionFormUnit),
                typeof(Borland.Delphi.Units.System),
                typeof(Borland.Vcl.Units.Windows),
                typeof(Borland.Vcl.Units.Messages),
                typeof(Borland.Vcl.Units.SysUtils),
                typeof(Borland.Vcl.Units.Classes),
                typeof(Borland.Vcl.Units.Graphics),
                typeof(Borland.Vcl.Units.Controls),
                typeof(Borland.Vcl.Units.Forms),
                typeof(Borland.Vcl.Units.Dialogs),
                typeof(Borland.Vcl.Units.StdCtrls),
                typeof(Borland.Vcl.Units.Spin),
                typeof(Borland.Vcl.Units.ExtCtrls),
                typeof(Borland.Vcl.Units.ComCtrls),
                typeof(Borland.Vcl.Units.Grids),
                typeof(Borland.Vcl.Units.Buttons),
                typeof(LabeledLine.Units.LabeledLine),
                typeof(InternetSettingsFrameUnit.Units.InternetSettingsFrameUnit),
                typeof(OptionsUnit.Units.OptionsUnit),
                typeof(tiTigerConnectionUnit.Units.tiTigerConnectionUnit),
                typeof(Borland.Vcl.Units.CheckLst),
                typeof(Borland.Vcl.Units.Math),
                typeof(Borland.Vcl.Units.FileCtrl),
                typeof(EditPathDlgUnit.Units.EditPathDlgUnit),
                typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit),
                typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes),
                typeof(InternetSettingsFormUnit.Units.InternetSettingsFormUnit),
                typeof(HelpSystemUnit.Units.HelpSystemUnit),
                typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit),
                typeof(Borland.Vcl.Units.IniFiles),
                typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils),
                typeof(tiTigerUtilsUnit.Units.tiTigerUtilsUnit),
                typeof(TigerConnectionUnit.Units.TigerConnectionUnit),
                typeof(SimpleCheckoutTypesUnit.Units.SimpleCheckoutTypesUnit),
                typeof(SimpleCheckoutStringsUnit.Units.SimpleCheckoutStringsUnit),
                typeof(AuditAppUnit.Units.AuditAppUnit),
                typeof(AuditStrings.Units.AuditStrings),
                typeof(FileNameComposerUnit.Units.FileNameComposerUnit),
                typeof(AuditStorageUnitList.Units.AuditStorageUnitList),
                typeof(CountryAppSpecificBaseUnit.Units.CountryAppSpecificBaseUnit),
                typeof(AuditStorageUnit.Units.AuditStorageUnit),
                typeof(CustomerInfoUnit.Units.CustomerInfoUnit),
                typeof(MainFormInterface.Units.MainFormInterface)
            };
            foreach (Type usedUnit in usedUnits)
                RuntimeHelpers.RunClassConstructor(usedUnit.TypeHandle);
            // This runs only after every listed type has been initialized, so code added to
            // InitializeUnit may rely on those units.
            InitializeUnit();
        }
        static public void InitializeUnit()
        {
        }

        /// <summary>
        /// These are private fields typed as the unit's conversion and form types, and this class
        /// does not use them.
        /// </summary>
        private sealed class __Module
        {
            private TConvObj TConvObj;
            private TOptionsForm TOptionsForm;
        }
    }
}
