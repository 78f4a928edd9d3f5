/*
 * Declares the four outcomes of checking whether all journal entry ids are numbers. The values run
 * 0 to 3, and the two single cases OR together into the combined one: 1 | 2 gives 3, which is
 * ajeinvBothNonNumericalAndEmptyExists.
 */
using Microsoft.Win32;

using Borland.Delphi.Units;

using Borland.Delphi;
using Borland.Delphi.Interfaces;

using Borland.Vcl;
using Borland.Vcl.Units;

using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using SieTypesUnit;
using SieConstantsUnit;
using SieExtendedTypeInfoUnit;
using SieWriterTypesUnit;
using SieWriterPart2Unit;
using SieWriterMiscellaneousRoutinesUnit;
using SieModelJournalEntryUnit;
using SieModelPart2Unit;
using SieModelLedgerEntryUnit;
using CyveviaSystemUtils;
using SieModelDimensionUnit;

namespace SieModelUnit
{
    [TUnitNameAttribute("SieModelUnit")]
    public enum TAllJournalEntryIdsNumberValidation : byte
    {
        ajeinvAllAreValidNumbers, ajeinvNonNumericalExists, ajeinvEmptyExists, ajeinvBothNonNumericalAndEmptyExists
    }
}
