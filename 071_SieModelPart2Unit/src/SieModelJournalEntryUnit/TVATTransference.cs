using System.Windows.Forms;

using Microsoft.Win32;
using System.Windows.Forms.VisualStyles;

using Borland.Delphi.Units;
using Cyvevia.System;

using Borland.Delphi;
using Borland.Delphi.Interfaces;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Classes;
using Borland.Vcl.GraphX;

using SieConstantsUnit;
using DelphiTypes;
using SpecialStringIdUnit;
using AccountsManagerDebugUnit;
using SieTypesUnit;
using SieUtilsUnit;

using SystemConsoleUtilsUnit;
using CyveviaSystemUtils;
using SystemUtils;
using QStringUnit;
using SieEnums;
using SieModelPart2Unit;
using SieModelLedgerEntryUnit;
using DelphiStaticUnit;

namespace SieModelJournalEntryUnit
{
    /// <summary>
    /// Lets a journal entry be treated like a non-VAT transfer instead of normally.
    /// </summary>
    [TUnitNameAttribute("SieModelJournalEntryUnit")]
    public enum TVATTransference : byte { vtShallBeHandledNormally, vtShallBeHandledLikeANonVATTransference }
}
