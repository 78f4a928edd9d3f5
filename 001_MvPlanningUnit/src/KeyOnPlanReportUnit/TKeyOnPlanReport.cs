/*
 * Prints a read-only report of the key-on-plan dialog's current settings and values, and opens it
 * in the report generator's preview. The static Print method builds a TKeyOnPlanReport from the
 * storage unit and the dialog form, then hands it to the TReportGeneratorManager singleton. When
 * rendering, the report calls the Header, Body and Footer overrides, each of which writes rows
 * with TextPrint, NumberPrint and NewRow at fixed column positions. Body reads every control
 * directly from the form held in FForm, so the form must remain alive and filled in until the
 * preview has finished rendering.
 */
using System;
using AuditBasicUnit;
using ReportTypesUnit;
using ReportGeneratorManagerUnit;
using AlreVia;
using AuditPrint.Units;
using FormatListUnit;
using CyveviaFormattingUnit;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using Borland.Delphi;
using System.ComponentModel;
using AuditAppUnit.Units;
using MvModelViewControlsUnit;

namespace KeyOnPlanReportUnit
{
  [Borland.Delphi.TUnitNameAttribute("KeyOnPlanReportUnit")]
  public partial class TKeyOnPlanReport : TCyveviaReport
  {
    /// <summary>
    /// Running the unit class's type initializer here ensures its static setup has run before any
    /// TKeyOnPlanReport member is used.
    /// </summary>
    static TKeyOnPlanReport() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KeyOnPlanReportUnit.Units.KeyOnPlanReportUnit).TypeHandle); }

    /// <summary>
    /// The storage unit is cast to TAuditStorageUnit to obtain the data provider for the base
    /// report, so passing any other TBaseAppStorageUnit subtype makes this cast throw
    /// InvalidCastException before either field is assigned.
    /// </summary>
    public TKeyOnPlanReport(KeyOnPlanDlg.TKeyOnPlanDlgForm Form, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, 
      [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string ReportName) :
      base(((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit)).GetDataProvider(), ReportName)
    {
      this.FAppStorageUnit = AppStorageUnit;
      this.FForm = Form;

    }

    //==========
    // Header  Instance Method
    //=============
    public override void Header(int APage)
    {
      // The base header output comes first, and the client and financial-year block is then
      // written below it on every page.
      base.Header(APage);

      // Company name
      TextPrint("Klient", 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.Large), TTabAlignment.taLeftBottom);
      TextPrint("Räkenskapsår", 60, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.Large), TTabAlignment.taLeftBottom);

      NewRow(TRowSpacing.single);
      // The second row lines up under the two labels: the firm name at column 0, and the year
      // range at columns 60, 74 and 78 as start, "-" and end.
      TextPrint(CompDataUnit.TCompData.GetFirmName(AppStorageUnit), 0,AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.Normal), TTabAlignment.taLeftBottom);
      TextPrint(CompDataUnit.TCompData.GetStartFinancialYearShortFormat(AppStorageUnit, 1), 60, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.Normal), TTabAlignment.taLeftBottom);
      TextPrint("-", 74, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.Large), TTabAlignment.taLeftBottom);
      TextPrint(CompDataUnit.TCompData.GetEndFinancialYearShortFormat(AppStorageUnit, 1), 78, AuditPrint.Units.AuditPrint.CnvFontAlias(TFontAlias.Normal), TTabAlignment.taLeftBottom);
      NewRow(TRowSpacing.single);
    }

    //=============
    // Body  Instance Method
    //=============
    public override void Body()
    {
      string S1;
      KeyOnPlanDlg.TKeyOnPlanDlgForm Form;
      TFormatFloat Format1;
      TFormatFloat Format1b;

      Form = this.FForm;
      // Format1 and Format1b differ only in the two arguments that are 0 in Format1 and 2 in
      // Format1b; Format1b is used for the columns read from the percent edits, and Format1 for
      // all the other amounts.
      Format1 = new TFormatFloat(0, (TShowThousandOptions)2, "", false, 0, 0, 0, TFormatFloat.__nee0afb030fe0274152779b8c.fmFloat);
      Format1b = new TFormatFloat(0, (TShowThousandOptions)2, "", false, 0, 2, 2, TFormatFloat.__nee0afb030fe0274152779b8c.fmFloat);

      // The form caption forms a title line, and the three NewRow calls end that row and then
      // leave two empty rows beneath it.
      TextPrint(Form.Caption, 0, "BM", TTabAlignment.taLeftBottom);
      NewRow(TRowSpacing.single);
      NewRow(TRowSpacing.single);
      NewRow(TRowSpacing.single);

      // The first checked radio button supplies the text. When neither of the first two is
      // checked, the average branch runs even if Average_RadioButton2 is unchecked. For example,
      // with the include checkbox cleared, S1 becomes the average caption followed by " exkl.
      // årets belopp".
      if (Form.Prev_Year_RadioButton0.Checked)
        S1 = Form.Prev_Year_RadioButton0.Caption;
      else if (Form.This_Year_RadioButton1.Checked)
        S1 = Form.This_Year_RadioButton1.Caption;
      else
      {
        S1 = Form.Average_RadioButton2.Caption;
        if (Form.IncludeThisYearCheckBox.Checked)
          S1 = S1 + " " + Form.IncludeThisYearCheckBox.Caption;
        else
          S1 = S1 + " " + "exkl. årets belopp";
      }

      // Delete one character at the first '&' in the radio button or checkbox caption. That '&'
      // marks the VCL accelerator key and would otherwise print literally. If there is no '&',
      // AnsiPos returns 0 and nothing is removed. S1 is printed on the row below Label2.
      Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref S1, SysUtils.AnsiPos("&", S1), 1);
      // Label2 acts as a heading, with the basis text S1 printed on the row beneath it.
      TextPrint(Form.Label2.Caption, 0, "NB", TTabAlignment.taLeftBottom);
      NewRow(TRowSpacing.single);
      TextPrint(S1, 0, "NS", TTabAlignment.taLeftBottom);
      NewRow(TRowSpacing.single);
      // This caption row heads the five data rows that follow, and each right-aligned caption sits
      // at the same column (70, 90, 105, 130, 150, 170) as the value it labels.
      TextPrint(Form.Label3.Caption, 0, "NB", TTabAlignment.taLeftBottom);
      TextPrint(Form.Label5.Caption, 70, "NB", TTabAlignment.taRightBottom);
      TextPrint(Form.Label6.Caption, 90, "NB", TTabAlignment.taRightBottom);
      TextPrint(Form.Label8.Caption, 105, "NB", TTabAlignment.taRightBottom);
      TextPrint(Form.Label12.Caption, 130, "NB", TTabAlignment.taRightBottom);
      TextPrint(Form.Label13.Caption, 150, "NB", TTabAlignment.taRightBottom);
      TextPrint(Form.Label7.Caption, 170, "NB", TTabAlignment.taRightBottom);
      NewRow(TRowSpacing.single);

      // Each of the five rows prints the currently selected item of its comparative combo box,
      // followed by the six edit values with the same number suffix; the rows for suffixes 2 to 5
      // repeat this layout exactly.
      TextPrint(Form.Comparative_StrMvComboBox1.Items.get_Strings(Form.Comparative_StrMvComboBox1.ItemIndex), 0, "NS", TTabAlignment.taLeftBottom);
      NumberPrint(Form.KeyAmountFloatMvEdit1.Value, 70, "NS", TTabAlignment.taRightBottom, Format1);
      NumberPrint(Form.MinPercentFloatMvEdit1.Value, 90, "NS", TTabAlignment.taRightBottom, Format1b);
      NumberPrint(Form.MaxPercentFloatMvEdit1.Value, 105, "NS", TTabAlignment.taRightBottom, Format1b);
      NumberPrint(Form.MinKeyAmountFloatMvEdit1.Value, 130, "NS", TTabAlignment.taRightBottom, Format1);
      NumberPrint(Form.MaxKeyAmountFloatMvEdit1.Value, 150, "NS", TTabAlignment.taRightBottom, Format1);
      NumberPrint(Form.AmountFloatMvEdit1.Value, 170, "NS", TTabAlignment.taRightBottom, Format1);
      NewRow(TRowSpacing.single);

      TextPrint(Form.Comparative_StrMvComboBox2.Items.get_Strings(Form.Comparative_StrMvComboBox2.ItemIndex), 0, "NS", TTabAlignment.taLeftBottom);
      NumberPrint(Form.KeyAmountFloatMvEdit2.Value, 70, "NS", TTabAlignment.taRightBottom, Format1);
      NumberPrint(Form.MinPercentFloatMvEdit2.Value, 90, "NS", TTabAlignment.taRightBottom, Format1b);
      NumberPrint(Form.MaxPercentFloatMvEdit2.Value, 105, "NS", TTabAlignment.taRightBottom, Format1b);
      NumberPrint(Form.MinKeyAmountFloatMvEdit2.Value, 130, "NS", TTabAlignment.taRightBottom, Format1);
      NumberPrint(Form.MaxKeyAmountFloatMvEdit2.Value, 150, "NS", TTabAlignment.taRightBottom, Format1);
      NumberPrint(Form.AmountFloatMvEdit2.Value, 170, "NS", TTabAlignment.taRightBottom, Format1);
      NewRow(TRowSpacing.single);

      TextPrint(Form.Comparative_StrMvComboBox3.Items.get_Strings(Form.Comparative_StrMvComboBox3.ItemIndex), 0, "NS", TTabAlignment.taLeftBottom);
      NumberPrint(Form.KeyAmountFloatMvEdit3.Value, 70, "NS", TTabAlignment.taRightBottom, Format1);
      NumberPrint(Form.MinPercentFloatMvEdit3.Value, 90, "NS", TTabAlignment.taRightBottom, Format1b);
      NumberPrint(Form.MaxPercentFloatMvEdit3.Value, 105, "NS", TTabAlignment.taRightBottom, Format1b);
      NumberPrint(Form.MinKeyAmountFloatMvEdit3.Value, 130, "NS", TTabAlignment.taRightBottom, Format1);
      NumberPrint(Form.MaxKeyAmountFloatMvEdit3.Value, 150, "NS", TTabAlignment.taRightBottom, Format1);
      NumberPrint(Form.AmountFloatMvEdit3.Value, 170, "NS", TTabAlignment.taRightBottom, Format1);
      NewRow(TRowSpacing.single);

      TextPrint(Form.Comparative_StrMvComboBox4.Items.get_Strings(Form.Comparative_StrMvComboBox4.ItemIndex), 0, "NS", TTabAlignment.taLeftBottom);
      NumberPrint(Form.KeyAmountFloatMvEdit4.Value, 70, "NS", TTabAlignment.taRightBottom, Format1);
      NumberPrint(Form.MinPercentFloatMvEdit4.Value, 90, "NS", TTabAlignment.taRightBottom, Format1b);
      NumberPrint(Form.MaxPercentFloatMvEdit4.Value, 105, "NS", TTabAlignment.taRightBottom, Format1b);
      NumberPrint(Form.MinKeyAmountFloatMvEdit4.Value, 130, "NS", TTabAlignment.taRightBottom, Format1);
      NumberPrint(Form.MaxKeyAmountFloatMvEdit4.Value, 150, "NS", TTabAlignment.taRightBottom, Format1);
      NumberPrint(Form.AmountFloatMvEdit4.Value, 170, "NS", TTabAlignment.taRightBottom, Format1);
      NewRow(TRowSpacing.single);

      TextPrint(Form.Comparative_StrMvComboBox5.Items.get_Strings(Form.Comparative_StrMvComboBox5.ItemIndex), 0, "NS", TTabAlignment.taLeftBottom);
      NumberPrint(Form.KeyAmountFloatMvEdit5.Value, 70, "NS", TTabAlignment.taRightBottom, Format1);
      NumberPrint(Form.MinPercentFloatMvEdit5.Value, 90, "NS", TTabAlignment.taRightBottom, Format1b);
      NumberPrint(Form.MaxPercentFloatMvEdit5.Value, 105, "NS", TTabAlignment.taRightBottom, Format1b);
      NumberPrint(Form.MinKeyAmountFloatMvEdit5.Value, 130, "NS", TTabAlignment.taRightBottom, Format1);
      NumberPrint(Form.MaxKeyAmountFloatMvEdit5.Value, 150, "NS", TTabAlignment.taRightBottom, Format1);
      NumberPrint(Form.AmountFloatMvEdit5.Value, 170, "NS", TTabAlignment.taRightBottom, Format1);
      NewRow(TRowSpacing.single);
      // The second NewRow leaves a blank line between the five data rows and the transfer amount
      // total.
      NewRow(TRowSpacing.single);

      TextPrint(Form.Label10.Caption, 105, "NB", TTabAlignment.taLeftBottom);
      // The same TransferAmountFloatMvEdit value is printed here in bold and reused as the base
      // amount in each of the three calculation rows below.
      NumberPrint(Form.TransferAmountFloatMvEdit.Value, 170, "NB", TTabAlignment.taRightBottom, Format1);

      NewRow(TRowSpacing.single);
      NewRow(TRowSpacing.single);
      // Label4 heads the calculation section, which is printed in the same title style as the form
      // caption.
      TextPrint(Form.Label4.Caption, 0, "BM", TTabAlignment.taLeftBottom);
      NewRow(TRowSpacing.single);
      NewRow(TRowSpacing.single);

      // Each calculation row reads as percent "of" transfer amount "=" calculated value, and then
      // shows the chosen value at column 170; this first row uses the controls without a number
      // suffix.
      TextPrint(Form.keyvalues_Label.Caption, 0, "NS", TTabAlignment.taLeftBottom);
      NumberPrint(Form.PercentFloatMvEdit.Value, 85, "NS", TTabAlignment.taRightBottom, Format1b);
      TextPrint(Form.OfLabel.Caption, 88, "NS", TTabAlignment.taLeftBottom);
      NumberPrint(Form.TransferAmountFloatMvEdit.Value, 105, "NS", TTabAlignment.taRightBottom, Format1);
      TextPrint("=", 111, "NS", TTabAlignment.taLeftBottom);
      NumberPrint(Form.Transferred_Calc_FloatMvEdit.Value, 125, "NS", TTabAlignment.taRightBottom, Format1);
      TextPrint("Valgt verdi:", 140, "NS", TTabAlignment.taLeftBottom);
      NumberPrint(Form.Transferred_FloatMvEdit.Value, 170, "NS", TTabAlignment.taRightBottom, Format1);

      NewRow(TRowSpacing.single);
      // The second calculation row is built from the controls with suffix 3, and the third row
      // from those with suffix 2, so the printed order follows that sequence.
      TextPrint(Form.keyvalues_Label3.Caption, 0, "NS", TTabAlignment.taLeftBottom);
      NumberPrint(Form.PercentFloatMvEdit3.Value, 85, "NS", TTabAlignment.taRightBottom, Format1b);
      TextPrint(Form.OfLabel3.Caption, 88, "NS", TTabAlignment.taLeftBottom);
      NumberPrint(Form.TransferAmountFloatMvEdit.Value, 105, "NS", TTabAlignment.taRightBottom, Format1);
      TextPrint("=", 111, "NS", TTabAlignment.taLeftBottom);
      NumberPrint(Form.Transferred_Calc_FloatMvEdit3.Value, 125, "NS", TTabAlignment.taRightBottom, Format1);
      TextPrint("Valgt verdi:", 140, "NS", TTabAlignment.taLeftBottom);
      NumberPrint(Form.Transferred_FloatMvEdit3.Value, 170, "NS", TTabAlignment.taRightBottom, Format1);

      NewRow(TRowSpacing.single);
      TextPrint(Form.keyvalues_Label2.Caption, 0, "NS", TTabAlignment.taLeftBottom);
      NumberPrint(Form.PercentFloatMvEdit2.Value, 85, "NS", TTabAlignment.taRightBottom, Format1b);
      TextPrint(Form.OfLabel2.Caption, 88, "NS", TTabAlignment.taLeftBottom);
      NumberPrint(Form.TransferAmountFloatMvEdit.Value, 105, "NS", TTabAlignment.taRightBottom, Format1);
      TextPrint("=", 111, "NS", TTabAlignment.taLeftBottom);
      NumberPrint(Form.Transferred_Calc_FloatMvEdit2.Value, 125, "NS", TTabAlignment.taRightBottom, Format1);
      TextPrint("Valgt verdi:", 140, "NS", TTabAlignment.taLeftBottom);
      NumberPrint(Form.Transferred_FloatMvEdit2.Value, 170, "NS", TTabAlignment.taRightBottom, Format1);

      NewRow(TRowSpacing.single);
      NewRow(TRowSpacing.single);

      // Both formatters are created anew on every Body call and released here once the last number
      // has been printed.
      Format1.Free();
      Format1b.Free();
    }

    //=============
    // Footer  Instance Method
    //=============
    public override void Footer(int APage)
    {
      string Footer;
      Borland.Delphi.TDateTime Now;
      // Now is read once, so the date and time in the footer come from the same instant.
      Now = SysUtils.Now();
      // The footer text is composed of "Utskriven: ", the date, the time, "Revision" and the
      // application's visual version, all joined by single spaces.
      Footer = "Utskriven: " + SysUtils.DateToStr(Now) + " " + TAuditBasic.TimeStr(Now) + " " + "Revision" + " " + AuditAppUnit.Units.AuditAppUnit.AuditApp.Version.Visual;
      // Unlike Header, the footer text is written before the base footer output.
      TextPrint(Footer, 0, "NS", TTabAlignment.taLeftBottom);
      base.Footer(APage);
    }

    //=============
    // Property get and set
    //=============

    [Browsable(false)]
    public KeyOnPlanDlg.TKeyOnPlanDlgForm Form
    {
      // Body reads the form through FForm on every call, so setting this property after
      // construction changes what later renders print.
      get { return this.FForm; }
      set { this.FForm = value; }
    }

    /// <summary>
    /// Browsable(false) hides this property and Form from designer property grids; Header reads the
    /// firm name and financial year through this property.
    /// </summary>
    [Browsable(false)]
    public BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit
    {
      get { return this.FAppStorageUnit; }
      set { this.FAppStorageUnit = value; }
    }


    //=============
    // Static method
    //=============
    public static void Print(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, KeyOnPlanDlg.TKeyOnPlanDlgForm Form)
    {
      IRendableReportData KeyOnPlanReport;
      TReportGeneratorManager Factory;

      // The form caption serves as the report name, the same text that Body prints as its title.
      KeyOnPlanReport = new TKeyOnPlanReport(Form, AppStorageUnit, Form.Caption);
      if (KeyOnPlanReport != null)
      {
        // Preview receives the report through its IRendableReportData interface and drives the
        // Header, Body and Footer calls itself.
        Factory = TReportGeneratorManager.GetInstance();
        Factory.Preview(KeyOnPlanReport);
      }

    }

    // Instance variable declarations
    internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
    /// <summary>
    /// Both fields are assigned in the constructor, and FForm is the only source of the values that
    /// Body prints.
    /// </summary>
    internal KeyOnPlanDlg.TKeyOnPlanDlgForm FForm;

  }
}
