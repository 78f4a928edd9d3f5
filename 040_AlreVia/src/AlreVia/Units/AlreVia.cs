/*
 * Converts report numbers between double values and unformatted strings, and sets a report-wide
 * default when the class is first used. The static constructor runs XXinitializationXX once before
 * any member is touched, and that turns on TCyveviaReport.ShowErrorMessages. CnvToUnformatedNumber
 * builds text from a value using the precision and zero rule in a TFormatFloat. GetUnformatedValue
 * parses a string with the invariant culture, independent of the user's locale.
 */
using FormatListUnit; using CyveviaFormattingUnit;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using DataProviderInterfaceUnit.Units;
using DataProviderTypesUnit.Units;
using FormatListUnit.Units;
using FrameTypesUnit.Units;
using MemoTextSplitUnit.Units;
using IxreVo.Units;
using CyveviaFormattingUnit.Units;
using VelriVo.Units;
using MideRex.Units;
using FenvoNix.Units;
using SelvoLia.Units;
using CYVEVIAMessagesUnit.Units;
using PsEval.Units;
using RendableReportUnit.Units;
using ReportCommonUnit.Units;
using ReportGeneratorManagerUnit.Units;
using ReportGeneratorStrings;
using ReportLogoUnit.Units;
using ReportTypesUnit.Units;
using RenderOptionsUnit.Units;
using SortedObjectListUnit.Units;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Security;
using System.Windows.Forms;

namespace AlreVia.Units;

public sealed class AlreVia
{
  static AlreVia()
  {
    XXinitializationXX();
  }

  /// <summary>
  /// Nonzero values go through FloatToStrF in general format with 15 significant digits and
  /// aFormatData.MaxDec as the digits argument. Zero is mapped by aFormatData.ShowZero instead. For
  /// example, 0 with szEmptyWhenAnythingIn gives "0" when aAnythingIn is true and "" when it is
  /// false. A ShowZero value outside the three handled cases leaves the result null.
  /// </summary>
  internal static string CnvToUnformatedNumber(
    double aValue,
    bool aAnythingIn,
    TFormatFloat aFormatData)
  {
    string unformatedNumber = null;
    // The comparison is exact, so only a true zero takes the ShowZero path; a tiny value such as
    // 1e-20 is still formatted as a number.
    if (aValue != 0.0)
    {
      unformatedNumber = Borland.Delphi.Units.System.FloatToStrF(aValue, Borland.Delphi.Units.System.TFloatFormat.ffGeneral, 15, aFormatData.MaxDec);
    }
    else
    {
      switch (aFormatData.ShowZero)
      {
        case TShowZero.szZero:
          unformatedNumber = "0";
          break;
        case TShowZero.szEmpty:
          unformatedNumber = "";
          break;
        case TShowZero.szEmptyWhenAnythingIn:
          unformatedNumber = aAnythingIn ? "0" : "";
          break;
      }
    }
    return unformatedNumber;
  }

  /// <summary>
  /// Returns true whenever UnformatedStr is non-empty, and only then writes Value. A null or empty
  /// string returns false and leaves Value untouched. NumberStyles.Float with the invariant culture
  /// reads "1.5" as 1.5 and "-2e3" as -2000.
  /// </summary>
  public static bool GetUnformatedValue(string UnformatedStr, ref double Value)
  {
    bool unformatedValue;
    if (unformatedValue = !string.IsNullOrEmpty(UnformatedStr))
      double.TryParse(UnformatedStr, NumberStyles.Float, CultureInfo.InvariantCulture, out Value);
    return unformatedValue;
  }

  public static void XXinitializationXX()
  {
    TCyveviaReport.ShowErrorMessages = true;
  }

  private static class TypeReferences
  {
    private static TColumnSplit TColumnSplit;
    private static TPsSortedRowItemsList TPsSortedRowItemsList;
    private static TRowObj TRowObj;
    private static TPrnObj TPrnObj;
    private static TAnythingInFieldsBeginObj TAnythingInFieldsBeginObj;
    private static TAnythingInFieldsEndObj TAnythingInFieldsEndObj;
    private static TNoPgBreakBeginObj TNoPgBreakBeginObj;
    private static TNoPgBreakEndObj TNoPgBreakEndObj;
    private static TDontPrintEmptyLinesBeginObj TDontPrintEmptyLinesBeginObj;
    private static TDontPrintEmptyLinesEndObj TDontPrintEmptyLinesEndObj;
    private static TLineBeginObj TLineBeginObj;
    private static TLineEndObj TLineEndObj;
    private static TPrnNewPage TPrnNewPage;
    private static TLoopSectionBeginObj TLoopSectionBeginObj;
    private static TLoopSectionEndObj TLoopSectionEndObj;
    private static TPrnPictureObj TPrnPictureObj;
    private static TPrnGraphObj TPrnGraphObj;
    private static TPrnLineObj TPrnLineObj;
    private static TBaseLongTextPrint TBaseLongTextPrint;
    private static TLongTextPrint TLongTextPrint;
    private static TMemoFieldPrint TMemoFieldPrint;
    private static TTextObjType TTextObjType;
    private static TSavePos TSavePos;
    private static TSavePosStack TSavePosStack;
    private static TPage TPage;
    private static TPgBreakPageList TPgBreakPageList;
    private static TDrawGraph TDrawGraph;
    private static TGetGraph TGetGraph;
    private static TCyveviaReport TCyveviaReport;
  }

  
}
