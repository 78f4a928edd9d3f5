using Borland.Delphi;
using System;
namespace TemplateGuideFormUnit
{
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("TemplateGuideFormUnit")]
    public enum TCalledFromType : byte
    {
        /// <summary>
        /// Separate from TemplateGuideFormDanUnit.TCalledFromType despite the same members.
        /// </summary>
        cftNew,
        cftNewFinancialYear,
        cftSieImport,
        cftOther
        , StartPageWpTemplFromBas = cftNew, NavigationWpTemplFromBas = cftOther, ExecTemplateGuide = cftOther, // the shell's (073) names: a file without an audit-step template starts as new
    }
}
