/*
 * Defines ten string constants, each with a distinct lowercase hyphenated value. The class is
 * partial, so other declarations of MvIncommingBalanceUnit may add members, and all parts share
 * these constants.
 */
namespace MvIncommingBalanceUnit.Units
{
  using System;
  using MvModelUnit.Units;
  using NjFormActionUnit.Units;
  using AuditReportGeneratorUnit.Units;
  using SignatureFrameUnit.Units;
  using NavigationUtilsUnit.Units;
  using MvNavigationTreeUnit.Units;
  using ReTypes.Units;
  using PrintOwnReportUnit.Units;
  using BaseAppStorageUnit.Units;
  using AuditFormMdUnit.Units;
  using Borland.Vcl.Units;
  using MvUtilsUnit.Units;
  using TopPanelFrameUnit.Units;
  using PrintIncommingBalanceUnit.Units;
  using MvIncommingBalanceViewUnit.Units;
  using AuditStorageUnit.Units;
  using RePaths.Units;
  using AuditStrings.Units;
  using MvFundamentalDataUnit.Units;

  public sealed partial class MvIncommingBalanceUnit
  {
    /// <summary>
    /// Const values are embedded in callers at compile time, so editing any of these strings
    /// requires rebuilding the code that uses them. Keeping all ten values distinct prevents two
    /// names from yielding the same key.
    /// </summary>
    public const System.String CIncommingBaseModel = "incomming-balance";
    public const System.String CDescriptionMemo = "description-memo";
    public const System.String CConclusionMemo = "conclusion-memo";
    /// <summary>
    /// Its value does not end in -memo like those of CDescriptionMemo and CConclusionMemo, so it
    /// does not share their suffix.
    /// </summary>
    public const System.String CConclusionMemo_LastYear = "conclusion-last-year";
    public const System.String CAddToNotePMCheckBox = "add-to-pm-note";
    public const System.String CAddToNoteLetterCheckBox = "add-to-letter-note";
    public const System.String CAddToNoteModifiedCheckBox = "add-to-modified-note";
    public const System.String CAddToPMCheckBox = "add-description-to-pm";
    public const System.String CAddToLetterCheckBox = "add-to-letter-description";
    public const System.String CAddToModifiedCheckBox = "add-to-modified-description";
  }
}
