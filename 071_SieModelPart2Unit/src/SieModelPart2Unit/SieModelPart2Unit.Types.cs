using System.Windows.Forms;

using Microsoft.Win32;

using Borland.Delphi.Units;

using Borland.Delphi;
using Borland.Delphi.Interfaces;

using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Classes;

using SieTypesUnit;
using SieConstantsUnit;
using SieExtendedTypeInfoUnit;


namespace SieModelPart2Unit
{
    /// <summary>
    /// Unknown is ordinal 0 and so is the default value of a field of this type.
    /// </summary>
    [TUnitNameAttribute("SieModelPart2Unit")]
    public enum TAccountType : byte { atUnknown, atAsset, atLiability, atIncome, atCost,
        Unknown = atUnknown, Asset = atAsset, Liability = atLiability, Income = atIncome, Cost = atCost } // 073's names

    [TUnitNameAttribute("SieModelPart2Unit")]
    public enum TArrangementForSRUCodes : byte { afscUnknown, afscBFL, afscARL }

    /// <summary>
    /// Unknown and Other are distinct: Other is a recognised but non-BAS chart, Unknown is not
    /// determined.
    /// </summary>
    [TUnitNameAttribute("SieModelPart2Unit")]
    public enum TChartOfAccountsType : byte { coatUnknown, coatOther, coatBAS95, coatBAS96, coatEUBAS97, coatBAS2000,
        // 001's names, in the same order: its SIE import puts unknown and K1-K3 on the old BAS chart, K4-K5 (EU-BAS 97, BAS 2000) on the new one
        catUnknown = coatUnknown, catK1 = coatOther, catK2 = coatBAS95, catK3 = coatBAS96, catK4 = coatEUBAS97, catK5 = coatBAS2000 }

    /// <summary>
    /// Three states so an absent value (Unknown, the default) is not read as false.
    /// </summary>
    [TUnitNameAttribute("SieModelPart2Unit")]
    public enum TFinancialYearClosed : byte { fycUnknown, fycFalse, fycTrue }
}
