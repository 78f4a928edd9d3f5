/*
 * Declares the field separator choice and the callback types a SIE writer uses to get extra
 * account data. Each TGetExtra handler returns a bool together with an id and a value through out
 * parameters, and C# requires it to assign both before returning, even when it returns false.
 * TGetSRUCodeProcedure gives back three codes for one account id.
 */
using System;

using Borland.Delphi.Units;

using Borland.Delphi;
using Borland.Delphi.Interfaces;

using Borland.Vcl;
using Borland.Vcl.Units;

using SieModelUnit;

namespace SieWriterTypesUnit
{
    #region CENTRAL TYPE DEFINITIONS

    [TUnitNameAttribute("SieWriterTypesUnit")]
    public enum TFieldSeparatorType : byte { fstNormal, fstSolelyOneSpace, fstSolelyOneTab }

    [TUnitNameAttribute("SieWriterTypesUnit")]
    public delegate bool TGetExtraAccountNameEvent(out String AccountId, out String AccountName);

    [TUnitNameAttribute("SieWriterTypesUnit")]
    public delegate bool TGetExtraClosingBalanceEvent(out String AccountId, out Currency ClosingBalance);

    [TUnitNameAttribute("SieWriterTypesUnit")]
    public delegate bool TGetExtraIncomeAccountBalanceEvent(out String AccountId, out Currency IncomeAccountBalance);

    [TUnitNameAttribute("SieWriterTypesUnit")]
    public delegate bool TGetExtraOpeningBalanceEvent(out String AccountId, out Currency OpeningBalance);

    [TUnitNameAttribute("SieWriterTypesUnit")]
    public delegate bool TGetExtraSRUCodeEvent(out String AccountId, out int SRUCode);

    [TUnitNameAttribute("SieWriterTypesUnit")]
    public delegate void TGetSRUCodeProcedure(String AAccountId, out int SRUCode1, out int SRUCode2, out int SRUCode3);

    #endregion //CENTRAL TYPE DEFINITIONS
}
