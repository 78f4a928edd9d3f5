/*
 * Two work-paper printout choices; the default value, at ordinal 0, is aspoNormalWLongText.
 */
using Borland.Delphi;
using System;
namespace SelectWokPaperPrintoutOptionsFormUnit
{
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("SelectWokPaperPrintoutOptionsFormUnit")]
    public enum TWorkPaperPrintoutOptions : byte
    {
        aspoNormalWLongText,
        aspoNormal
    }
}
