/*
 * Produces a printable account balances report from the rows of a list view. The static Print
 * builds one report object whose caption is a resource text plus the year. It then hands that
 * object to the report generator manager singleton, which either previews it once or prints it
 * NoOfPrintOuts times. Body overrides the base body and runs it first, then lays out an optional
 * heading, a checksum row underlined by a rule, bold column headers and one row per list item.
 * When the storage unit's CountrySpecific is a TSveCountrySpecific, two extra text columns appear
 * and the balance strings are parsed through bea and printed as formatted numbers. In every other
 * case the balance strings are printed exactly as given.
 */
#pragma warning disable 109
#pragma warning disable 627
#pragma warning disable 1591

using System;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl.Design.ColnEdit;
using Borland.Vcl.Design.MultilineStrEditor;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.Forms;
using Borland.Delphi.System;
using Borland.Vcl.Adodb;
using Borland.Vcl.Controls;
using Borland.Vcl.Db;
using Borland.Vcl.Graphics;
using Borland.Vcl.Mask;
using Borland.Vcl.Xmldom;
using Borland.Vcl.Xmlintf;
using Borland.Vcl.Xmlxform;

namespace PrintAccountsBalancesUnit
{
namespace Units
{
	public partial class PrintAccountsBalancesUnit
	{
	}
}

[Borland.Delphi.TUnitNameAttribute("PrintAccountsBalancesUnit")]
public partial class TPrintAccountsBalances : AuditPrint.TAuditPrintout
{
  public AccountsManagerInterfaceUnit.IAccountsManager FAccountsManager;
  /// <summary>
  /// Rows to print. Caption holds the account, SubItems[0] the name, and further sub-items the
  /// columns that Body places. If this is null, Body prints nothing beyond the base body.
  /// </summary>
  public Borland.Vcl.TListView FListView;
  /// <summary>
  /// When true, Body prints a bold heading line and two blank rows before the checksums.
  /// </summary>
  public bool FHide;
  /// <summary>
  /// Checksum text printed under the incoming balance column. FClosingS goes under the outgoing
  /// balance column at x 140.
  /// </summary>
  public string FOpeningS;
  public string FClosingS;
  /// <summary>
  /// With the default arguments, one copy goes straight to the printer. A NoOfPrintOuts of zero or
  /// less prints nothing. A value of 3 sends the same Printout object to Print three times.
  /// </summary>
  [Borland.Delphi.TMethodAttribute(4u)]
  public static void Print(TPrintAccountsBalancesClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string OpeningS, string ClosingS, bool Hide, string Year, Borland.Vcl.TListView ListView, CyveviaSystemTypes.TReportBehaviour ReportBehaviour = CyveviaSystemTypes.TReportBehaviour.PrintOut, int NoOfPrintOuts = 1)
  {
    AuditStorageUnit.TAuditStorageUnit AuditStorage = (AuditStorageUnit.TAuditStorageUnit) AppStorageUnit;
    
    {
      string Header = AuditAppRes.Properties.Resources.PrintAccountsBalances_PrintCaption + "  " + Year;
      ReportTypesUnit.IRendableReportData Printout = new TPrintAccountsBalances(AppStorageUnit, Header, ListView, Hide, OpeningS, ClosingS);
      // Preview ignores NoOfPrintOuts and shows the report once.
      if (ReportBehaviour == CyveviaSystemTypes.TReportBehaviour.Preview)
        ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Preview(Printout);
      else
      {
        int _stop1 = NoOfPrintOuts;
        for (int i = 0; i < _stop1; i++)
        {
          ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Print(Printout, null);
        }
      }
    }
  }
  
  public override void Body()
  {
    // The inherited body runs first, so its output comes before the list.
    base.Body();
    if (FListView != null)
    {
      {
        int I;
        // One formatter is shared by every NumberPrint call, configured with TShowZero.AsSpaces
        // and DecComma. It is used only in the TSveCountrySpecific layout.
        FormatListUnit.TFormatFloat FormatListFloat = new FormatListUnit.TFormatFloat(CyveviaFormattingUnit.TShowZero.AsSpaces, CyveviaFormattingUnit.TShowThousandOptions.Decimals, "", false, CyveviaFormattingUnit.TDecimalSeparator.DecComma, 2, 2);
        int ItemCount = FListView.Items.Count;
        // An empty list prints no heading, checksums or headers.
        if (ItemCount > 0)
        {
          if (FHide)
          {
            TextPrint(AuditAppRes.Properties.Resources.PrintAccountsBalances_AccountsWithoutZeroBalances, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldTextFontAlias));
            NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
            NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
          }
          // The same test is repeated for every row. Both branches must keep the x positions the
          // data rows use so values line up under their headers: 140 and 170 here, 140 and 173 in
          // the other branch.
          if ((AppStorageUnit as AuditStorageUnit.TAuditStorageUnit).CountrySpecific is CountrySpecificSveUnit.TSveCountrySpecific)
          {
            TextPrint(AuditAppRes.Properties.Resources.PrintAccountsBalances_Checksums, 70, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldTextFontAlias));
            // The closing checksum sits at x 140 under the outgoing balance header, and the
            // opening checksum at 170 under the incoming one.
            NumberPrint(bea(FClosingS), 140, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldTextFontAlias), ReportTypesUnit.TTabAlignment.RightJustify, FormatListFloat);
            NumberPrint(bea(FOpeningS), 170, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldTextFontAlias), ReportTypesUnit.TTabAlignment.RightJustify, FormatListFloat);
            NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
            // Draws a rule from x 70, where the checksum label starts, to 170, the right edge of
            // the last column.
            LinePrint(70, 0, 170, 0, 7, true);
            NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
            NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
            TextPrint(AuditAppRes.Properties.Resources.PrintAccountsBalances_Account, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldTextFontAlias));
            TextPrint(AuditAppRes.Properties.Resources.PrintAccountsBalances_Name, 25, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldTextFontAlias));
            // Literal header texts for sub-items 1 and 2, right-aligned at 100 and 115.
            TextPrint("SRU 1", 100, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldTextFontAlias), ReportTypesUnit.TTabAlignment.RightJustify);
            TextPrint("SRU 2", 115, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldTextFontAlias), ReportTypesUnit.TTabAlignment.RightJustify);
            TextPrint(AuditAppRes.Properties.Resources.PrintAccountsBalances_OutgoingBalance, 140, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldTextFontAlias), ReportTypesUnit.TTabAlignment.RightJustify);
            TextPrint(AuditAppRes.Properties.Resources.PrintAccountsBalances_IncomingBalance, 170, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldTextFontAlias), ReportTypesUnit.TTabAlignment.RightJustify);
          }
          else
          {
            // Same layout without parsing. The checksum strings are printed verbatim and
            // right-justified at 140 and 173.
            TextPrint(AuditAppRes.Properties.Resources.PrintAccountsBalances_Checksums, 70, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldTextFontAlias));
            TextPrint(FClosingS, 140, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldTextFontAlias), ReportTypesUnit.TTabAlignment.RightJustify);
            TextPrint(FOpeningS, 173, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldTextFontAlias), ReportTypesUnit.TTabAlignment.RightJustify);
            NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
            LinePrint(70, 0, 173, 0, 7, true);
            NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
            NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
            TextPrint(AuditAppRes.Properties.Resources.PrintAccountsBalances_Account, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldTextFontAlias));
            TextPrint(AuditAppRes.Properties.Resources.PrintAccountsBalances_Name, 25, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldTextFontAlias));
            TextPrint(AuditAppRes.Properties.Resources.PrintAccountsBalances_OutgoingBalance, 140, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldTextFontAlias), ReportTypesUnit.TTabAlignment.RightJustify);
            TextPrint(AuditAppRes.Properties.Resources.PrintAccountsBalances_IncomingBalance, 173, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldTextFontAlias), ReportTypesUnit.TTabAlignment.RightJustify);
          }
          // Leaves a custom gap of 14 between the header row and the first data row.
          NewRow(ReportTypesUnit.TRowSpacing.rsCustom, 14, null);
          int _stop2 = ItemCount - 1;
          I = 0;
          if (I <= _stop2)
          {
            do
            {
              {
                TextPrint(FListView.Items[I].Caption, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.NormalTextFontAlias));
                // The name is split into lines by LongTextSplit with 25 and 90 as its bounds. Its
                // first line goes on the account's row.
                MemoTextSplitUnit.TMemoLines Lines = LongTextSplit(FListView.Items[I].SubItems[0], 25, 90, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.NormalTextFontAlias));
                
                TextPrint(Lines[0].JustGetText(), 25, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.NormalTextFontAlias));
                // Each extra name line starts a new row, so the columns printed below land on the
                // row of the name's last line. A three-line name causes two extra NewRow calls.
                if (Lines.Count > 1)
                {
                  int _stop3 = Lines.Count;
                  for (int j = 1; j < _stop3; j++)
                  {
                    NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
                    TextPrint(Lines[j].JustGetText(), 25, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.NormalTextFontAlias));
                  }
                }
                if ((AppStorageUnit as AuditStorageUnit.TAuditStorageUnit).CountrySpecific is CountrySpecificSveUnit.TSveCountrySpecific)
                {
                  TextPrint(FListView.Items[I].SubItems[1], 100, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.NormalTextFontAlias), ReportTypesUnit.TTabAlignment.RightJustify);
                  TextPrint(FListView.Items[I].SubItems[2], 115, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.NormalTextFontAlias), ReportTypesUnit.TTabAlignment.RightJustify);
                  // Sub-items 3 and 4 are parsed by bea. An empty cell becomes 0 before
                  // formatting.
                  NumberPrint(bea(FListView.Items[I].SubItems[3]), 140, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.NormalTextFontAlias), ReportTypesUnit.TTabAlignment.RightJustify, FormatListFloat);
                  NumberPrint(bea(FListView.Items[I].SubItems[4]), 170, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.NormalTextFontAlias), ReportTypesUnit.TTabAlignment.RightJustify, FormatListFloat);
                }
                else
                {
                  // The other layout uses sub-items 1 and 2 as the balance columns and prints them
                  // as text.
                  TextPrint(FListView.Items[I].SubItems[1], 140, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.NormalTextFontAlias), ReportTypesUnit.TTabAlignment.RightJustify);
                  TextPrint(FListView.Items[I].SubItems[2], 173, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.NormalTextFontAlias), ReportTypesUnit.TTabAlignment.RightJustify);
                }
                
                // One NewRow per item ends that item's last row.
                NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
              }
              I++;
            } while (I != (_stop2 + 1));
          }
        }
      }
    }
  }
  
  /// <summary>
  /// Converts a displayed amount to a double. It trims the text, removes every ThousandSeparator,
  /// returns 0 for an empty result, and otherwise calls StrToFloat, which uses the current decimal
  /// separator. For example, with a space as thousand separator and a comma as decimal separator, "
  /// 1 234,50 " becomes "1234,50" and then 1234.5.
  /// </summary>
  private static double bea(string NumStr)
  {
    {
      double Result = 0;
      
      NumStr = Borland.Vcl.Units.StrUtils.ReplaceStr(Borland.Vcl.Units.SysUtils.Trim(NumStr), Borland.Vcl.Units.SysUtils.ThousandSeparator, "");
      // Whitespace-only input is trimmed to empty and yields 0 without reaching StrToFloat.
      if (System.String.CompareOrdinal(NumStr, "") == 0)
        Result = 0;
      else
        Result = Borland.Vcl.Units.SysUtils.StrToFloat(NumStr);
      return Result;
    }
  }
  
  static TPrintAccountsBalances()
  {
    // Forces the class constructor of Units.PrintAccountsBalancesUnit to run before this type is
    // first used.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.PrintAccountsBalancesUnit).TypeHandle);
  }
}

} // PrintAccountsBalancesUnit
