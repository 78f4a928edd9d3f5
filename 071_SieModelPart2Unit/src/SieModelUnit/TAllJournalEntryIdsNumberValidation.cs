using Microsoft.Win32;

using Borland.Delphi.Units;
using Cyvevia.System;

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
using QStringUnit;
using SieWriterMiscellaneousRoutinesUnit;
using TicksTestUnit;
using SystemUtils;
using SieSpecialProgramBehaviourUnit;
using SieUtilsUnit;
using SieModelJournalEntryUnit;
using SieModelPart2Unit;
using SieModelLedgerEntryUnit;
using SieModelPart1Unit;
using SieModelPart3Unit;
using SieEnums;
using SystemConsoleUtilsUnit;
using CyveviaSystemUtils;
using DelphiTypes;
using DelphiStaticUnit;
using AMUtilitiesUnit;
using SieModelAccountUnit;
using SieModelDimensionUnit;
using SieModelObjectSumUnit;

namespace SieModelUnit
{
    /// <summary>
    /// The last value covers both conditions at once, so tests for empty or non-numeric ids must
    /// also accept it.
    /// </summary>
    [TUnitNameAttribute("SieModelUnit")]
    public enum TAllJournalEntryIdsNumberValidation : byte
    {
        ajeinvAllAreValidNumbers, ajeinvNonNumericalExists, ajeinvEmptyExists, ajeinvBothNonNumericalAndEmptyExists
    }
}
