/*
 * Declares whether a VAT transference is handled normally or like a non-VAT one. The normal case
 * is ordinal 0, so an unassigned value holds it.
 */
using System.Windows.Forms;

using Microsoft.Win32;
using System.Windows.Forms.VisualStyles;

using Borland.Delphi.Units;

using Borland.Delphi;
using Borland.Delphi.Interfaces;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Classes;

using SieConstantsUnit;
using SieTypesUnit;

using CyveviaSystemUtils;
using SieModelPart2Unit;
using SieModelLedgerEntryUnit;

namespace SieModelJournalEntryUnit
{
    [TUnitNameAttribute("SieModelJournalEntryUnit")]
    public enum TVATTransference : byte { vtShallBeHandledNormally, vtShallBeHandledLikeANonVATTransference }
}
