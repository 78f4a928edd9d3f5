/*
 * Unit-level class whose static constructor calls Initialization once, on first use of the class;
 * Initialization has an empty body, so loading the class does nothing else.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using DocumentGeneratorModelManagerSettingsUnit.Units;
using JavaInterfaceTypesUnit.Units;

namespace DocumentGeneratorModelManagerSettingsComponentUnit.Units
{
    public sealed class DocumentGeneratorModelManagerSettingsComponentUnit
    {
        static DocumentGeneratorModelManagerSettingsComponentUnit()
        {
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}
