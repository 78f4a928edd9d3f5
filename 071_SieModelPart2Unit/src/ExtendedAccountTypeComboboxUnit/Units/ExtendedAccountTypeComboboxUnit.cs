/*
 * Adds the TExtendedAccountTypeCombobox component to the design-time component palette through
 * Register; Initialization is empty.
 */
using SieModelPart2Unit.Units;
using SieStringsUnit.Units;

namespace ExtendedAccountTypeComboboxUnit.Units
{
    public sealed class ExtendedAccountTypeComboboxUnit
    {

        static ExtendedAccountTypeComboboxUnit()
        {
            Initialization();
        }

        public static void Register()
        {
            string TabSheetForComponent = "CYVEVIA Finance";
            // RegisterComponents takes an array of classes, so more components could be added to
            // this same tab.
            Borland.Delphi.TClass[] ArrayOfComponentClasses = new Borland.Delphi.TClass[] {TExtendedAccountTypeCombobox.MetaTExtendedAccountTypeCombobox.Instance};
            Borland.Vcl.Units.Classes.RegisterComponents(TabSheetForComponent, ArrayOfComponentClasses);
        }

        public static void Initialization()
        {
        }
    }
}
