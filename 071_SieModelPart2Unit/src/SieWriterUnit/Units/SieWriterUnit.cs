/*
 * Declares a sealed class with two private fields, a TSieWriter and a TCountry. Each field starts
 * at its type's default value, and neither is exposed outside the class.
 */
using Borland.Delphi.Units;
using Borland.Delphi;
using Borland.Vcl.Units;
using SieWriterTypesUnit.Units;
using SieExtendedTypeInfoUnit.Units;
using SieWriterPart2Unit;
using SieWriterMiscellaneousRoutinesUnit;
using SieWriterConstantsNotLocalizableUnit;
using CyveviaSystemUtils.Units;
using Borland.Vcl;
using Borland.Delphi.Interfaces;
using SieExtendedTypeInfoUnit;
using Borland.Vcl.Classes;
using SieWriterTypesUnit;

namespace SieWriterUnit.Units
{
    /// <summary>
    /// This class localizes a set of components to the unit SieWriterUnit.
    /// </summary>
    public sealed class SieWriterUnit
    {
        private TSieWriter SieWriter = default(TSieWriter);

        private TCountry Country = default(TCountry);

        public static void Create() { }
    }

}
