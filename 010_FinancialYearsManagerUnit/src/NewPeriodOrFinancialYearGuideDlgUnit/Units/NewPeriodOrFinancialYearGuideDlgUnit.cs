/*
 * Declares a single resource key constant, with the same unit-name, colon, key-name value pattern
 * and attribute as the other resource keys.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.CompilerServices;
using System.Runtime;
using System.Security;
using System.Security.Permissions;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace NewPeriodOrFinancialYearGuideDlgUnit.Units
{
  public sealed class NewPeriodOrFinancialYearGuideDlgUnit
  {
    #region Fields
    [TResourceKeyString]
    public const string CaptionWhenOnlyFinancialYear = "NewPeriodOrFinancialYearGuideDlgUnit:CaptionWhenOnlyFinancialYear";
    #endregion
  }
}
