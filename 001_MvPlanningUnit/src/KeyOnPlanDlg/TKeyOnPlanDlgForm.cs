/*
 * Runs a modal dialog that derives planning figures from key ratios. In its upper part, each of
 * five rows turns a ratio value into a lower and upper bound by a percentage. In its lower part,
 * one base amount is turned into three percentage-based transfer figures. ShowDlg is the entry
 * point: it puts the dialog's entries into the base model if they are absent, binds every
 * model-aware control to View1, fills the ratio lists, loads the caller's figures and snapshots
 * the form; on OK it returns four figures, otherwise it restores them. Within a row, choosing a
 * ratio loads the key amount, percentage changes recompute the bounds, the low/high selectors
 * choose which bound becomes the row amount, and CalculateAverage then refreshes the average. The
 * year choice, the load flag and the default flag are static state that ShowDlg sets before any
 * handler runs.
 */
namespace KeyOnPlanDlg
{
  using System;
  using System.Runtime.InteropServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using SysUtils = Borland.Vcl.Units.SysUtils;
  using KeyOnPlanDlg.Units;
  using static global::KeyOnPlanDlg.Units.KeyOnPlanDlg;
  using BaseAppStorageUnit;
  using AuditStorageUnit;
  using AuditBasicUnit;
  using CYVEVIAMessagesUnit;
  using MvModelViewControlsUnit;
  using MvViewUnit;
  using MvModelUnit;
  using HelpSystemUnit;
  using AuditMessageDlg.Units;
  using static global::AuditMessageDlg.Units.AuditMessageDlg;
  using ColorStyleUnit;
  using KeyOnPlanReportUnit;

  [TUnitNameAttribute(@"KeyOnPlanDlg")]
  public partial class TKeyOnPlanDlgForm : TForm
  {
    public TLabel Label5;
    public TLabel Label6;
    public TLabel Label10;
    public TLabel Label7;
    public TLabel Label8;
    /// <summary>
    /// Year choice radio buttons: this year sets ThisOrLastYear to 0, previous year sets it to 1,
    /// and the average choice settles the include-this-year option and reloads the year 0 defaults.
    /// </summary>
    public TRadioButton This_Year_RadioButton1;
    public TRadioButton Average_RadioButton2;
    public TLabel Label3;
    public TButton Button1;
    public TLabel Label12;
    public TLabel Label13;
    public TRadioButton Prev_Year_RadioButton0;
    /// <summary>
    /// Holds the number of saved years as text; SetUseThisYearOnAverage parses it with StrToInt, so
    /// it must stay a whole number.
    /// </summary>
    public TEdit AverageYearEdit0;
    /// <summary>
    /// Enabled only when more than two years are counted; otherwise SetUseThisYearOnAverage
    /// disables it and forces it checked.
    /// </summary>
    public TCheckBox IncludeThisYearCheckBox;
    public TLabel Label16;
    public TLabel Label17;
    public TPanel Button_Panel;
    public TShape Shape4;
    public TLabel Label11;
    public TLabel Label15;
    public TButton CloseButton;
    public TButton EscButton;
    public TButton PrintButton;
    public TButton HelpButton;
    public TShape Shape1;
    public TLabel Label1;
    public TLabel Label2;
    public TShape Shape2;
    /// <summary>
    /// Lower percentages for rows 1 to 5; each lower bound is this percentage of the absolute key
    /// amount, and the wrap and clamp handlers keep it within 0 to 100.
    /// </summary>
    public TFloatMvEdit MinPercentFloatMvEdit1;
    public TFloatMvEdit MinPercentFloatMvEdit2;
    public TFloatMvEdit MinPercentFloatMvEdit3;
    public TFloatMvEdit MinPercentFloatMvEdit4;
    /// <summary>
    /// Upper percentages for rows 1 to 5, applied to the absolute key amount the same way as the
    /// lower ones.
    /// </summary>
    public TFloatMvEdit MaxPercentFloatMvEdit1;
    public TFloatMvEdit MaxPercentFloatMvEdit2;
    public TFloatMvEdit MaxPercentFloatMvEdit3;
    public TFloatMvEdit MaxPercentFloatMvEdit4;
    /// <summary>
    /// Key ratio values per row, loaded from the ratio manager for the selected ratio and year;
    /// their sign is dropped whenever bounds are computed.
    /// </summary>
    public TFloatMvEdit KeyAmountFloatMvEdit1;
    public TFloatMvEdit KeyAmountFloatMvEdit2;
    public TFloatMvEdit KeyAmountFloatMvEdit3;
    public TFloatMvEdit KeyAmountFloatMvEdit4;
    /// <summary>
    /// Chosen amount per row: it takes the lower or upper bound when that row's selector is set and
    /// 0 when the set selector is cleared, and it counts towards the average only when positive.
    /// </summary>
    public TFloatMvEdit AmountFloatMvEdit1;
    public TFloatMvEdit AmountFloatMvEdit2;
    public TFloatMvEdit AmountFloatMvEdit3;
    public TFloatMvEdit AmountFloatMvEdit4;
    /// <summary>
    /// Base amount of the transfer section; it opens as the caller's Value1, and each calculated
    /// transfer figure is a percentage of it.
    /// </summary>
    public TFloatMvEdit TransferAmountFloatMvEdit;
    public TUpDown AverageUpDown0;
    /// <summary>
    /// Ratio choice per row; FillDropDowns leaves ratio 8 out of the items, so ItemIndex is mapped
    /// back to a ratio number before every lookup.
    /// </summary>
    public TStrMvComboBox Comparative_StrMvComboBox1;
    public TStrMvComboBox Comparative_StrMvComboBox2;
    public TStrMvComboBox Comparative_StrMvComboBox3;
    public TStrMvComboBox Comparative_StrMvComboBox4;
    public TStrMvComboBox Comparative_StrMvComboBox5;
    public TFloatMvEdit KeyAmountFloatMvEdit5;
    public TFloatMvEdit MinPercentFloatMvEdit5;
    public TFloatMvEdit MaxPercentFloatMvEdit5;
    public TFloatMvEdit AmountFloatMvEdit5;
    /// <summary>
    /// Spin buttons stepping the row percentages; each handler reaches its edit through the
    /// button's FocusControl, so that link must point at a TFloatMvEdit for every button.
    /// </summary>
    public TSpinButton MinPrcSpinButton1;
    public TSpinButton MinPrcSpinButton2;
    public TSpinButton MinPrcSpinButton3;
    public TSpinButton MinPrcSpinButton4;
    public TSpinButton MinPrcSpinButton5;
    public TSpinButton MaxPrcSpinButton1;
    public TSpinButton MaxPrcSpinButton2;
    public TSpinButton MaxPrcSpinButton3;
    public TSpinButton MaxPrcSpinButton4;
    public TSpinButton MaxPrcSpinButton5;
    /// <summary>
    /// Bound flag recording the year choice (true for previous year, false for this year); ShowDlg
    /// reads it to restore the radio button when the dialog opens.
    /// </summary>
    public TMvCheckBox MvCheckBox6;
    public TPanel RadioRow_Panel1;
    public TPanel RadioRow_Panel2;
    public TPanel RadioRow_Panel3;
    public TPanel RadioRow_Panel4;
    public TPanel RadioRow_Panel5;
    /// <summary>
    /// Computed bounds per row (percent × 0.01 × |key amount|); they are overwritten on every
    /// recalculation and painted in the disabled colour.
    /// </summary>
    public TFloatMvEdit MaxKeyAmountFloatMvEdit1;
    public TFloatMvEdit MinKeyAmountFloatMvEdit1;
    public TFloatMvEdit MinKeyAmountFloatMvEdit2;
    public TFloatMvEdit MaxKeyAmountFloatMvEdit2;
    public TFloatMvEdit MinKeyAmountFloatMvEdit3;
    public TFloatMvEdit MaxKeyAmountFloatMvEdit3;
    public TFloatMvEdit MinKeyAmountFloatMvEdit4;
    public TFloatMvEdit MaxKeyAmountFloatMvEdit4;
    public TFloatMvEdit MinKeyAmountFloatMvEdit5;
    public TFloatMvEdit MaxKeyAmountFloatMvEdit5;
    /// <summary>
    /// Low and high selectors per row; the click handlers keep at most one of a row's pair set and
    /// keep Checked and Value in step.
    /// </summary>
    public TMvCheckBox RowLowMvCheckBox1;
    public TMvCheckBox RowLowMvCheckBox2;
    public TMvCheckBox RowLowMvCheckBox3;
    public TMvCheckBox RowLowMvCheckBox4;
    public TMvCheckBox RowLowMvCheckBox5;
    public TMvCheckBox RowHighMvCheckBox1;
    public TMvCheckBox RowHighMvCheckBox2;
    public TMvCheckBox RowHighMvCheckBox3;
    public TMvCheckBox RowHighMvCheckBox4;
    public TMvCheckBox RowHighMvCheckBox5;
    public TPanel KeyOnPlan2_Panel;
    public TLabel Label4;
    public TShape Shape3;
    /// <summary>
    /// First transfer percentage; its spin buttons wrap within 60 to 85.
    /// </summary>
    public TSpinButton PrcSpinButton;
    public TLabel PercentLabel;
    public TFloatMvEdit PercentFloatMvEdit;
    /// <summary>
    /// Second transfer percentage; its spin buttons wrap within 5 to 10.
    /// </summary>
    public TSpinButton PrcSpinButton2;
    public TFloatMvEdit PercentFloatMvEdit2;
    /// <summary>
    /// Third transfer percentage; its spin buttons wrap within 0 to 100.
    /// </summary>
    public TSpinButton PrcSpinButton3;
    public TFloatMvEdit PercentFloatMvEdit3;
    public TLabel keyvalues_Label;
    public TLabel keyvalues_Label2;
    public TLabel keyvalues_Label3;
    public TLabel Range_Label;
    public TLabel Range_Label2;
    public TLabel OfLabel;
    public TLabel OfLabel2;
    public TLabel OfLabel3;
    public TMvLabel totalResultErro_MvLabel;
    public TMvLabel totalResultErro_MvLabel2;
    public TMvLabel totalResultErro_MvLabel3;
    /// <summary>
    /// Transfer results shown to the user; when the matching result-error checkbox is set, each one
    /// follows its calculated edit, and the second and third are returned to the caller as rounded
    /// integers.
    /// </summary>
    public TFloatMvEdit Transferred_FloatMvEdit;
    public TFloatMvEdit Transferred_FloatMvEdit2;
    public TFloatMvEdit Transferred_FloatMvEdit3;
    /// <summary>
    /// View that ShowDlg connects to the storage unit's model manager and to the base model's
    /// address; every model-aware control is reconnected to it.
    /// </summary>
    public TView View1;
    /// <summary>
    /// Calculated transfer figures, each equal to its percentage × 0.01 × the base amount and
    /// refreshed by the UpdateCalculate methods.
    /// </summary>
    public TFloatMvEdit Transferred_Calc_FloatMvEdit2;
    public TFloatMvEdit Transferred_Calc_FloatMvEdit3;
    public TFloatMvEdit Transferred_Calc_FloatMvEdit;
    /// <summary>
    /// Rounded average of the positive row amounts; only CalculateAverage writes it.
    /// </summary>
    public TFloatMvEdit AverageSum_FloatMvEdit;
    public TLabel Label9;
    /// <summary>
    /// When set, the matching transferred edit is overwritten by its calculated edit on click and
    /// on every change of that calculated edit.
    /// </summary>
    public TMvCheckBox totalResultError_MvCheckBox;
    public TMvCheckBox totalResultError_MvCheckBox3;
    public TMvCheckBox totalResultError_MvCheckBox2;

    /// <summary>
    /// Storage unit given to ShowDlg; every lookup casts it to TAuditStorageUnit to reach the key
    /// ratio manager, so a storage unit of any other type fails at the first lookup.
    /// </summary>
    internal TBaseAppStorageUnit FAppStorageUnit;
    /// <summary>
    /// View the controls bind to; ShowDlg sets it to View1 before ReconnectToView uses it.
    /// </summary>
    internal TView FKeyDlgView;
    internal Double FResult;

    /// <summary>
    /// Windows virtual-key codes for the up arrow, down arrow and F1 keys, compared with the Key
    /// argument in the key-down handlers.
    /// </summary>
    private const ushort VKUp = 38;
    private const ushort VKDown = 40;
    private const ushort VKF1 = 112;
    /// <summary>
    /// Value ShowModal returns when the dialog is accepted with OK.
    /// </summary>
    private const int ModalResultOk = 1;

    /// <summary>
    /// The owner may be null; ShowDlg creates the form without an owner and frees it itself.
    /// </summary>
    public TKeyOnPlanDlgForm(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
    }

    /// <summary>
    /// Handles arrow keys for the upper percentage edits: Up and Down step the value by one with a
    /// wrap within 0 to 100, then recompute the upper bound of the row named by the edit. Any other
    /// key changes nothing.
    /// </summary>
    public void MaxPercentFloatMvEditKeyDown(System.Object Sender, ref ushort Key
      , TShiftState Shift)
    {
      TFloatMvEdit Edit;
      // Sender must be a TFloatMvEdit; with any other sender Edit is null and the next access
      // throws.
      Edit = Sender as TFloatMvEdit;
      if (Key == VKUp)
      {
        // Wraps upwards: a value above 99 is set to -1 so the increment lands on 0; e.g. 100
        // becomes 0 and 99.5 also becomes 0, while 42 becomes 43.
        if (Edit.Value > 99)
          Edit.Value = -1;
        Edit.Value = Edit.Value + 1;
        // The row is found by component Name, so renaming an edit stops its bound from being
        // recomputed without any error.
        if (Edit.Name == "MaxPercentFloatMvEdit1")
          MaxKeyAmountUpdate1(Sender);
        else
          if (Edit.Name == "MaxPercentFloatMvEdit2")
            MaxKeyAmountUpdate2(Sender);
          else
            if (Edit.Name == "MaxPercentFloatMvEdit3")
              MaxKeyAmountUpdate3(Sender);
            else
              if (Edit.Name == "MaxPercentFloatMvEdit4")
                MaxKeyAmountUpdate4(Sender);
              else
                if (Edit.Name == "MaxPercentFloatMvEdit5")
                  MaxKeyAmountUpdate5(Sender);
      }
      else
        if (Key == VKDown)
        {
          // Wraps downwards: a value below 1 is set to 101 so the decrement lands on 100; e.g. 0
          // becomes 100, and a fractional default such as 0.5 also jumps to 100.
          if (Edit.Value < 1)
            Edit.Value = 101;
          Edit.Value = Edit.Value - 1;
          if (Edit.Name == "MaxPercentFloatMvEdit1")
            MaxKeyAmountUpdate1(Sender);
          else
            if (Edit.Name == "MaxPercentFloatMvEdit2")
              MaxKeyAmountUpdate2(Sender);
            else
              if (Edit.Name == "MaxPercentFloatMvEdit3")
                MaxKeyAmountUpdate3(Sender);
              else
                if (Edit.Name == "MaxPercentFloatMvEdit4")
                  MaxKeyAmountUpdate4(Sender);
                else
                  if (Edit.Name == "MaxPercentFloatMvEdit5")
                    MaxKeyAmountUpdate5(Sender);
        }
    }

    /// <summary>
    /// Same stepping and wrap as MaxPercentFloatMvEditKeyDown, but it recomputes the lower bound of
    /// the row named by the edit.
    /// </summary>
    public void MinPercentFloatMvEditKeyDown(System.Object Sender, ref ushort Key
      , TShiftState Shift)
    {
      TFloatMvEdit Edit;
      Edit = Sender as TFloatMvEdit;
      if (Key == VKUp)
      {
        if (Edit.Value > 99)
          Edit.Value = -1;
        Edit.Value = Edit.Value + 1;
        if (Edit.Name == "MinPercentFloatMvEdit1")
          MinKeyAmountUpdate1(Sender);
        else
          if (Edit.Name == "MinPercentFloatMvEdit2")
            MinKeyAmountUpdate2(Sender);
          else
            if (Edit.Name == "MinPercentFloatMvEdit3")
              MinKeyAmountUpdate3(Sender);
            else
              if (Edit.Name == "MinPercentFloatMvEdit4")
                MinKeyAmountUpdate4(Sender);
              else
                if (Edit.Name == "MinPercentFloatMvEdit5")
                  MinKeyAmountUpdate5(Sender);
      }
      else
        if (Key == VKDown)
        {
          if (Edit.Value < 1)
            Edit.Value = 101;
          Edit.Value = Edit.Value - 1;
          if (Edit.Name == "MinPercentFloatMvEdit1")
            MinKeyAmountUpdate1(Sender);
          else
            if (Edit.Name == "MinPercentFloatMvEdit2")
              MinKeyAmountUpdate2(Sender);
            else
              if (Edit.Name == "MinPercentFloatMvEdit3")
                MinKeyAmountUpdate3(Sender);
              else
                if (Edit.Name == "MinPercentFloatMvEdit4")
                  MinKeyAmountUpdate4(Sender);
                else
                  if (Edit.Name == "MinPercentFloatMvEdit5")
                    MinKeyAmountUpdate5(Sender);
        }
    }

    /// <summary>
    /// Spin-button form of the lower-percentage up step. The edit is the button's FocusControl; a
    /// null link fails at the first Value access. Sender passed on is the button, and the update
    /// methods do not read it.
    /// </summary>
    public void MinPrcSpinButtonUpClick(System.Object Sender)
    {
      TFloatMvEdit edt;
      edt = (TFloatMvEdit)(TComponent)(Sender as TSpinButton).FocusControl;
      if (edt.Value > 99)
        edt.Value = -1;
      edt.Value = edt.Value + 1;
      if (edt.Name == "MinPercentFloatMvEdit1")
        MinKeyAmountUpdate1(Sender);
      else
        if (edt.Name == "MinPercentFloatMvEdit2")
          MinKeyAmountUpdate2(Sender);
        else
          if (edt.Name == "MinPercentFloatMvEdit3")
            MinKeyAmountUpdate3(Sender);
          else
            if (edt.Name == "MinPercentFloatMvEdit4")
              MinKeyAmountUpdate4(Sender);
            else
              if (edt.Name == "MinPercentFloatMvEdit5")
                MinKeyAmountUpdate5(Sender);
    }

    /// <summary>
    /// Steps the lower percentage linked to this spin button down, with the same wrap to 100 as the
    /// key handler, and recomputes that row's lower bound.
    /// </summary>
    public void MinPrcSpinButtonDownClick(System.Object Sender)
    {
      TFloatMvEdit edt;
      edt = (TFloatMvEdit)(TComponent)(Sender as TSpinButton).FocusControl;
      if (edt.Value < 1)
        edt.Value = 101;
      edt.Value = edt.Value - 1;
      if (edt.Name == "MinPercentFloatMvEdit1")
        MinKeyAmountUpdate1(Sender);
      else
        if (edt.Name == "MinPercentFloatMvEdit2")
          MinKeyAmountUpdate2(Sender);
        else
          if (edt.Name == "MinPercentFloatMvEdit3")
            MinKeyAmountUpdate3(Sender);
          else
            if (edt.Name == "MinPercentFloatMvEdit4")
              MinKeyAmountUpdate4(Sender);
            else
              if (edt.Name == "MinPercentFloatMvEdit5")
                MinKeyAmountUpdate5(Sender);
    }

    /// <summary>
    /// Steps the linked upper percentage up with the wrap to 0 and recomputes that row's upper
    /// bound.
    /// </summary>
    public void MaxPrcSpinButtonUpClick(System.Object Sender)
    {
      TFloatMvEdit edt;
      edt = (TFloatMvEdit)(TComponent)(Sender as TSpinButton).FocusControl;
      if (edt.Value > 99)
        edt.Value = -1;
      edt.Value = edt.Value + 1;
      if (edt.Name == "MaxPercentFloatMvEdit1")
        MaxKeyAmountUpdate1(Sender);
      else
        if (edt.Name == "MaxPercentFloatMvEdit2")
          MaxKeyAmountUpdate2(Sender);
        else
          if (edt.Name == "MaxPercentFloatMvEdit3")
            MaxKeyAmountUpdate3(Sender);
          else
            if (edt.Name == "MaxPercentFloatMvEdit4")
              MaxKeyAmountUpdate4(Sender);
            else
              if (edt.Name == "MaxPercentFloatMvEdit5")
                MaxKeyAmountUpdate5(Sender);
    }

    /// <summary>
    /// Steps the linked upper percentage down with the wrap to 100 and recomputes that row's upper
    /// bound.
    /// </summary>
    public void MaxPrcSpinButtonDownClick(System.Object Sender)
    {
      TFloatMvEdit edt;
      edt = (TFloatMvEdit)(TComponent)(Sender as TSpinButton).FocusControl;
      if (edt.Value < 1)
        edt.Value = 101;
      edt.Value = edt.Value - 1;
      if (edt.Name == "MaxPercentFloatMvEdit1")
        MaxKeyAmountUpdate1(Sender);
      else
        if (edt.Name == "MaxPercentFloatMvEdit2")
          MaxKeyAmountUpdate2(Sender);
        else
          if (edt.Name == "MaxPercentFloatMvEdit3")
            MaxKeyAmountUpdate3(Sender);
          else
            if (edt.Name == "MaxPercentFloatMvEdit4")
              MaxKeyAmountUpdate4(Sender);
            else
              if (edt.Name == "MaxPercentFloatMvEdit5")
                MaxKeyAmountUpdate5(Sender);
    }

    /// <summary>
    /// Recomputes all ten bounds from the current percentages and key amounts; the row amounts and
    /// the average are not touched.
    /// </summary>
    public void UpdateKI(System.Object Sender)
    {
      KICalculate(false);
    }

    public void Button1Click(System.Object Sender)
    {
      SetDefault();
    }

    /// <summary>
    /// F1 opens help only when no modifier is held, since default(TShiftState) is the empty set.
    /// </summary>
    public void FormKeyDown(System.Object Sender, ref ushort Key, TShiftState Shift)
    {
      if (Key == VKF1)
        if (Shift == default(TShiftState))
          HelpButtonClick(Sender);
    }

    /// <summary>
    /// Fills the years edit from NumberOfSavedYears when the form shows and puts the focus on the
    /// first ratio list.
    /// </summary>
    public void FormShow(System.Object Sender)
    {
      AverageYearEdit0.Text = SysUtils.IntToStr(NumberOfSavedYears);
      Comparative_StrMvComboBox1.SetFocus();
    }

    /// <summary>
    /// Settles the include-this-year option first, then resets all five rows to ratios A1 to A5
    /// with default percentages for year 0.
    /// </summary>
    public void Average_RadioButton2Click(System.Object Sender)
    {
      SetUseThisYearOnAverage();
      SetKeyindexValues(0);
    }

    /// <summary>
    /// Clears the stored year flag, sets year 0, and reloads each row's key amount for its current
    /// ratio; the row percentages are kept because UpdateComboboxes passes false.
    /// </summary>
    public void This_Year_RadioButton1Click(System.Object Sender)
    {
      MvCheckBox6.Checked = false;
      ThisOrLastYear = 0;
      UpdateComboboxes(Sender);
    }

    /// <summary>
    /// Lower bound for row 2 is percentage × 0.01 × |key amount|; e.g. 0.5% of a key amount of
    /// -40000 gives 200. The row amount follows only when row 2's low selector is set, and the
    /// average is then recomputed.
    /// </summary>
    public void MinKeyAmountUpdate2(System.Object Sender)
    {
      MinKeyAmountFloatMvEdit2.Value = MinPercentFloatMvEdit2.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit2.Value);
      if (RowLowMvCheckBox2.Value)
        AmountFloatMvEdit2.Value = MinKeyAmountFloatMvEdit2.Value;
      CalculateAverage();
    }

    /// <summary>
    /// Opens this dialog's help topic; FormKeyDown also reaches it through F1.
    /// </summary>
    public void HelpButtonClick(System.Object Sender)
    {
      THelpSystem.ShowHelp(@"KeyOnPlan_DLG");
    }

    /// <summary>
    /// Row 1 lower bound by the same formula; e.g. 5% of a key amount of 2000 gives 100, which is
    /// copied into the row amount only when the low selector is set.
    /// </summary>
    public void MinKeyAmountUpdate1(System.Object Sender)
    {
      MinKeyAmountFloatMvEdit1.Value = MinPercentFloatMvEdit1.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit1.Value);
      if (RowLowMvCheckBox1.Value)
        AmountFloatMvEdit1.Value = MinKeyAmountFloatMvEdit1.Value;
      CalculateAverage();
    }

    /// <summary>
    /// Row 3 lower bound; with the default 1% and a key amount of 300000 it is 3000.
    /// </summary>
    public void MinKeyAmountUpdate3(System.Object Sender)
    {
      MinKeyAmountFloatMvEdit3.Value = MinPercentFloatMvEdit3.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit3.Value);
      if (RowLowMvCheckBox3.Value)
        AmountFloatMvEdit3.Value = MinKeyAmountFloatMvEdit3.Value;
      CalculateAverage();
    }

    /// <summary>
    /// Row 4 lower bound, copied into the row amount when row 4's low selector is set.
    /// </summary>
    public void MinKeyAmountUpdate4(System.Object Sender)
    {
      MinKeyAmountFloatMvEdit4.Value = MinPercentFloatMvEdit4.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit4.Value);
      if (RowLowMvCheckBox4.Value)
        AmountFloatMvEdit4.Value = MinKeyAmountFloatMvEdit4.Value;
      CalculateAverage();
    }

    /// <summary>
    /// Row 1 upper bound; with 10% and a key amount of 2000 it is 200. It is copied into the row
    /// amount only when the high selector is set, and then the average is refreshed.
    /// </summary>
    public void MaxKeyAmountUpdate1(System.Object Sender)
    {
      MaxKeyAmountFloatMvEdit1.Value = MaxPercentFloatMvEdit1.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit1.Value);
      if (RowHighMvCheckBox1.Value)
        AmountFloatMvEdit1.Value = MaxKeyAmountFloatMvEdit1.Value;
      CalculateAverage();
    }

    /// <summary>
    /// Row 2 upper bound, copied into the row amount when row 2's high selector is set.
    /// </summary>
    public void MaxKeyAmountUpdate2(System.Object Sender)
    {
      MaxKeyAmountFloatMvEdit2.Value = MaxPercentFloatMvEdit2.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit2.Value);
      if (RowHighMvCheckBox2.Value)
        AmountFloatMvEdit2.Value = MaxKeyAmountFloatMvEdit2.Value;
      CalculateAverage();
    }

    /// <summary>
    /// Row 3 upper bound; with the default 2% and a key amount of 300000 it is 6000.
    /// </summary>
    public void MaxKeyAmountUpdate3(System.Object Sender)
    {
      MaxKeyAmountFloatMvEdit3.Value = MaxPercentFloatMvEdit3.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit3.Value);
      if (RowHighMvCheckBox3.Value)
        AmountFloatMvEdit3.Value = MaxKeyAmountFloatMvEdit3.Value;
      CalculateAverage();
    }

    /// <summary>
    /// Row 4 upper bound, copied into the row amount when row 4's high selector is set.
    /// </summary>
    public void MaxKeyAmountUpdate4(System.Object Sender)
    {
      MaxKeyAmountFloatMvEdit4.Value = MaxPercentFloatMvEdit4.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit4.Value);
      if (RowHighMvCheckBox4.Value)
        AmountFloatMvEdit4.Value = MaxKeyAmountFloatMvEdit4.Value;
      CalculateAverage();
    }

    /// <summary>
    /// Recomputes both bounds of row 1, the lower one first. Each update writes only its own side,
    /// so the row amount ends up on the bound of whichever selector is set.
    /// </summary>
    public void UpdateAmount1(System.Object Sender)
    {
      MinKeyAmountUpdate1(Sender);
      MaxKeyAmountUpdate1(Sender);
    }

    public void UpdateAmount2(System.Object Sender)
    {
      MinKeyAmountUpdate2(Sender);
      MaxKeyAmountUpdate2(Sender);
    }

    public void UpdateAmount3(System.Object Sender)
    {
      MinKeyAmountUpdate3(Sender);
      MaxKeyAmountUpdate3(Sender);
    }

    public void UpdateAmount4(System.Object Sender)
    {
      MinKeyAmountUpdate4(Sender);
      MaxKeyAmountUpdate4(Sender);
    }

    /// <summary>
    /// Clamps a percentage edit into 0 to 100, showing info message 1423 for a value below 0 and
    /// 1424 for a value above 100. Values already in range are left as they are, and no bound is
    /// recomputed here.
    /// </summary>
    public void MinMaxPercentUpdate(System.Object Sender)
    {
      if ((Sender as TFloatMvEdit).Value < 0)
      {
        TMEPMessages.ErrMsg(TErrMsgKind.emkInfo, 1423, TAuditBasic.GetMsgText(1423), ""
          , "");
        (Sender as TFloatMvEdit).Value = 0;
      }
      else
        if ((Sender as TFloatMvEdit).Value > 100)
        {
          TMEPMessages.ErrMsg(TErrMsgKind.emkInfo, 1424, TAuditBasic.GetMsgText(1424), ""
            , "");
          (Sender as TFloatMvEdit).Value = 100;
        }
    }

    /// <summary>
    /// Passes the storage unit and this form to TKeyOnPlanReport.Print.
    /// </summary>
    public void Print(System.Object Sender)
    {
      TKeyOnPlanReport.Print(FAppStorageUnit, this);
    }

    /// <summary>
    /// Does nothing while LoadState is set, so ShowDlg can check this button during loading without
    /// reloading rows. Otherwise it stores the flag and sets year 1, reloads the selected ratios,
    /// and then resets all rows to A1 to A5 with default percentages for year 1, which replaces the
    /// user's ratio choices.
    /// </summary>
    public void Prev_Year_RadioButton0Click(System.Object Sender)
    {
      if (!LoadState)
      {
        MvCheckBox6.Checked = true;
        ThisOrLastYear = 1;
        UpdateComboboxes(Sender);
        SetKeyindexValues(1);
      }
    }

    /// <summary>
    /// Toggling the include-this-year option resets the rows to the A1 to A5 defaults for year 0.
    /// </summary>
    public void IncludeThisYearCheckBoxClick(System.Object Sender)
    {
      SetKeyindexValues(0);
    }

    /// <summary>
    /// When a ratio is chosen in row 1, its key amount and default percentages are loaded, and then
    /// both bounds are recomputed so that the row amount and the average follow.
    /// </summary>
    public void Comparative_StrMvComboBox1CloseUp(System.Object Sender)
    {
      CStrMvComboBox1CloseUp(true);
      MinKeyAmountUpdate1(Sender);
      MaxKeyAmountUpdate1(Sender);
    }

    /// <summary>
    /// Loads the key value for the ratio chosen in row 1, using the ratio listed at ItemIndex (ratio
    /// 8 is not listed) and the current year choice. With UpdatePercent, the row's percentages are also reset to
    /// that ratio's defaults. An empty selection (-1) changes nothing.
    /// </summary>
    public void CStrMvComboBox1CloseUp([DefaultParameterValue(true)] bool UpdatePercent)
    {
      int Id;
      string CombText;
      if (Comparative_StrMvComboBox1.ItemIndex != -1)
      {
        Id = Comparative_StrMvComboBox1.ItemIndex;
        if (Id >= 0)
        {
          // Maps list position to ratio number: index 0 gives ratio 1, index 6 gives ratio 7, and
          // index 7 gives ratio 9. The returned id decides both the key amount and the default
          // percentages.
          CombText = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetKeyRatioId(Id < 7 ? Id + 1 : Id + 2);
          // The value depends on ThisOrLastYear, so the year choice must be set before this runs.
          KeyAmountFloatMvEdit1.Value = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetCalculatedValue(
            CombText, ThisOrLastYear);
          if (UpdatePercent)
          {
            // Ids other than A1 to A6 leave klow and khigh at 0, so both percentages, and with
            // them both bounds, become 0.
            FindPercentValues(CombText);
            MinPercentFloatMvEdit1.Value = klow;
            MaxPercentFloatMvEdit1.Value = khigh;
          }
        }
      }
    }

    /// <summary>
    /// Row 2 ratio change: loads the key amount and default percentages, then recomputes both
    /// bounds.
    /// </summary>
    public void Comparative_StrMvComboBox2CloseUp(System.Object Sender)
    {
      CStrMvComboBox2CloseUp(true);
      MinKeyAmountUpdate2(Sender);
      MaxKeyAmountUpdate2(Sender);
    }

    /// <summary>
    /// Row 2 counterpart of CStrMvComboBox1CloseUp, with the same index mapping, the same year
    /// source and the same optional percentage reset; an empty selection leaves the row unchanged.
    /// </summary>
    public void CStrMvComboBox2CloseUp([DefaultParameterValue(true)] bool UpdatePercent)
    {
      int Id;
      string CombText;
      if (Comparative_StrMvComboBox2.ItemIndex != -1)
      {
        Id = Comparative_StrMvComboBox2.ItemIndex;
        if (Id >= 0)
        {
          CombText = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetKeyRatioId(Id < 7 ? Id + 1 : Id + 2);
          KeyAmountFloatMvEdit2.Value = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetCalculatedValue(
            CombText, ThisOrLastYear);
          if (UpdatePercent)
          {
            FindPercentValues(CombText);
            MinPercentFloatMvEdit2.Value = klow;
            MaxPercentFloatMvEdit2.Value = khigh;
          }
        }
      }
    }

    /// <summary>
    /// Row 3 ratio change: loads the key amount and default percentages, then recomputes both
    /// bounds.
    /// </summary>
    public void Comparative_StrMvComboBox3CloseUp(System.Object Sender)
    {
      CStrMvComboBox3CloseUp(true);
      MinKeyAmountUpdate3(Sender);
      MaxKeyAmountUpdate3(Sender);
    }

    /// <summary>
    /// Row 3 counterpart of CStrMvComboBox1CloseUp, with the same skip of ratio 8 and the same year
    /// source.
    /// </summary>
    public void CStrMvComboBox3CloseUp([DefaultParameterValue(true)] bool UpdatePercent)
    {
      int Id;
      string CombText;
      if (Comparative_StrMvComboBox3.ItemIndex != -1)
      {
        Id = Comparative_StrMvComboBox3.ItemIndex;
        if (Id >= 0)
        {
          CombText = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetKeyRatioId(Id < 7 ? Id + 1 : Id + 2);
          KeyAmountFloatMvEdit3.Value = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetCalculatedValue(
            CombText, ThisOrLastYear);
          if (UpdatePercent)
          {
            FindPercentValues(CombText);
            MinPercentFloatMvEdit3.Value = klow;
            MaxPercentFloatMvEdit3.Value = khigh;
          }
        }
      }
    }

    /// <summary>
    /// Row 4 ratio change: loads the key amount and default percentages, then recomputes both
    /// bounds.
    /// </summary>
    public void Comparative_StrMvComboBox4CloseUp(System.Object Sender)
    {
      CStrMvComboBox4CloseUp(true);
      MinKeyAmountUpdate4(Sender);
      MaxKeyAmountUpdate4(Sender);
    }

    /// <summary>
    /// Row 4 counterpart of CStrMvComboBox1CloseUp, with the same skip of ratio 8 and the same year
    /// source.
    /// </summary>
    public void CStrMvComboBox4CloseUp([DefaultParameterValue(true)] bool UpdatePercent)
    {
      int Id;
      string CombText;
      if (Comparative_StrMvComboBox4.ItemIndex != -1)
      {
        Id = Comparative_StrMvComboBox4.ItemIndex;
        if (Id >= 0)
        {
          CombText = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetKeyRatioId(Id < 7 ? Id + 1 : Id + 2);
          KeyAmountFloatMvEdit4.Value = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetCalculatedValue(
            CombText, ThisOrLastYear);
          if (UpdatePercent)
          {
            FindPercentValues(CombText);
            MinPercentFloatMvEdit4.Value = klow;
            MaxPercentFloatMvEdit4.Value = khigh;
          }
        }
      }
    }

    /// <summary>
    /// Row 5 ratio change: loads the key amount and default percentages, then recomputes both
    /// bounds.
    /// </summary>
    public void Comparative_StrMvComboBox5CloseUp(System.Object Sender)
    {
      CStrMvComboBox5CloseUp(true);
      MinKeyAmountUpdate5(Sender);
      MaxKeyAmountUpdate5(Sender);
    }

    /// <summary>
    /// Row 5 counterpart of CStrMvComboBox1CloseUp, with the same skip of ratio 8 and the same year
    /// source.
    /// </summary>
    public void CStrMvComboBox5CloseUp([DefaultParameterValue(true)] bool UpdatePercent)
    {
      int Id;
      string CombText;
      if (Comparative_StrMvComboBox5.ItemIndex != -1)
      {
        Id = Comparative_StrMvComboBox5.ItemIndex;
        if (Id >= 0)
        {
          CombText = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetKeyRatioId(Id < 7 ? Id + 1 : Id + 2);
          KeyAmountFloatMvEdit5.Value = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetCalculatedValue(
            CombText, ThisOrLastYear);
          if (UpdatePercent)
          {
            FindPercentValues(CombText);
            MinPercentFloatMvEdit5.Value = klow;
            MaxPercentFloatMvEdit5.Value = khigh;
          }
        }
      }
    }

    /// <summary>
    /// Recomputes both bounds of row 5, the lower one first.
    /// </summary>
    public void UpdateAmount5(System.Object Sender)
    {
      MinKeyAmountUpdate5(Sender);
      MaxKeyAmountUpdate5(Sender);
    }

    /// <summary>
    /// Row 5 lower bound; with the default 0.25% and a key amount of 8000 it is 20.
    /// </summary>
    public void MinKeyAmountUpdate5(System.Object Sender)
    {
      MinKeyAmountFloatMvEdit5.Value = MinPercentFloatMvEdit5.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit5.Value);
      if (RowLowMvCheckBox5.Value)
        AmountFloatMvEdit5.Value = MinKeyAmountFloatMvEdit5.Value;
      CalculateAverage();
    }

    /// <summary>
    /// Row 5 upper bound; with the default 0.5% and a key amount of 8000 it is 40.
    /// </summary>
    public void MaxKeyAmountUpdate5(System.Object Sender)
    {
      MaxKeyAmountFloatMvEdit5.Value = MaxPercentFloatMvEdit5.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit5.Value);
      if (RowHighMvCheckBox5.Value)
        AmountFloatMvEdit5.Value = MaxKeyAmountFloatMvEdit5.Value;
      CalculateAverage();
    }

    /// <summary>
    /// Low selector for row 1. Checking it clears the high selector and copies the lower bound into
    /// the amount. Unchecking it sets the amount to 0 unless the high selector is set. The average
    /// is recomputed in both cases.
    /// </summary>
    public void RowLowMvCheckBox1Click(System.Object Sender)
    {
      if (RowLowMvCheckBox1.Checked)
      {
        RowLowMvCheckBox1.Value = true;
        RowHighMvCheckBox1.Checked = false;
        RowHighMvCheckBox1.Value = false;
        // The amount takes the bound as it is now; while this selector stays checked, later
        // percentage or ratio changes update the amount through MinKeyAmountUpdate1.
        AmountFloatMvEdit1.Value = MinKeyAmountFloatMvEdit1.Value;
      }
      else
      {
        RowLowMvCheckBox1.Value = false;
        if (!(RowHighMvCheckBox1.Value))
          AmountFloatMvEdit1.Value = 0;
      }
      CalculateAverage();
    }

    /// <summary>
    /// Applies the same rules as RowLowMvCheckBox1Click to row 2.
    /// </summary>
    public void RowLowMvCheckBox2Click(System.Object Sender)
    {
      if (RowLowMvCheckBox2.Checked)
      {
        RowLowMvCheckBox2.Value = true;
        RowHighMvCheckBox2.Checked = false;
        RowHighMvCheckBox2.Value = false;
        AmountFloatMvEdit2.Value = MinKeyAmountFloatMvEdit2.Value;
      }
      else
      {
        RowLowMvCheckBox2.Value = false;
        if (!(RowHighMvCheckBox2.Value))
          AmountFloatMvEdit2.Value = 0;
      }
      CalculateAverage();
    }

    /// <summary>
    /// Applies the same rules as RowLowMvCheckBox1Click to row 3.
    /// </summary>
    public void RowLowMvCheckBox3Click(System.Object Sender)
    {
      if (RowLowMvCheckBox3.Checked)
      {
        RowLowMvCheckBox3.Value = true;
        RowHighMvCheckBox3.Checked = false;
        RowHighMvCheckBox3.Value = false;
        AmountFloatMvEdit3.Value = MinKeyAmountFloatMvEdit3.Value;
      }
      else
      {
        RowLowMvCheckBox3.Value = false;
        if (!(RowHighMvCheckBox3.Value))
          AmountFloatMvEdit3.Value = 0;
      }
      CalculateAverage();
    }

    /// <summary>
    /// Applies the same rules as RowLowMvCheckBox1Click to row 4.
    /// </summary>
    public void RowLowMvCheckBox4Click(System.Object Sender)
    {
      if (RowLowMvCheckBox4.Checked)
      {
        RowLowMvCheckBox4.Value = true;
        RowHighMvCheckBox4.Checked = false;
        RowHighMvCheckBox4.Value = false;
        AmountFloatMvEdit4.Value = MinKeyAmountFloatMvEdit4.Value;
      }
      else
      {
        RowLowMvCheckBox4.Value = false;
        if (!(RowHighMvCheckBox4.Value))
          AmountFloatMvEdit4.Value = 0;
      }
      CalculateAverage();
    }

    /// <summary>
    /// Applies the same rules as RowLowMvCheckBox1Click to row 5.
    /// </summary>
    public void RowLowMvCheckBox5Click(System.Object Sender)
    {
      if (RowLowMvCheckBox5.Checked)
      {
        RowLowMvCheckBox5.Value = true;
        RowHighMvCheckBox5.Checked = false;
        RowHighMvCheckBox5.Value = false;
        AmountFloatMvEdit5.Value = MinKeyAmountFloatMvEdit5.Value;
      }
      else
      {
        RowLowMvCheckBox5.Value = false;
        if (!(RowHighMvCheckBox5.Value))
          AmountFloatMvEdit5.Value = 0;
      }
      CalculateAverage();
    }

    /// <summary>
    /// High selector for row 1, the mirror of the low selector: checking it clears the low selector
    /// and copies the upper bound into the amount; unchecking it sets the amount to 0 unless the
    /// low selector is set.
    /// </summary>
    public void RowHighMvCheckBox1Click(System.Object Sender)
    {
      if (RowHighMvCheckBox1.Checked)
      {
        RowHighMvCheckBox1.Value = true;
        RowLowMvCheckBox1.Checked = false;
        RowLowMvCheckBox1.Value = false;
        AmountFloatMvEdit1.Value = MaxKeyAmountFloatMvEdit1.Value;
      }
      else
      {
        RowHighMvCheckBox1.Value = false;
        if (!(RowLowMvCheckBox1.Value))
          AmountFloatMvEdit1.Value = 0;
      }
      CalculateAverage();
    }

    /// <summary>
    /// Applies the high-selector rules of RowHighMvCheckBox1Click to row 2.
    /// </summary>
    public void RowHighMvCheckBox2Click(System.Object Sender)
    {
      if (RowHighMvCheckBox2.Checked)
      {
        RowHighMvCheckBox2.Value = true;
        RowLowMvCheckBox2.Checked = false;
        RowLowMvCheckBox2.Value = false;
        AmountFloatMvEdit2.Value = MaxKeyAmountFloatMvEdit2.Value;
      }
      else
      {
        RowHighMvCheckBox2.Value = false;
        if (!(RowLowMvCheckBox2.Value))
          AmountFloatMvEdit2.Value = 0;
      }
      CalculateAverage();
    }

    /// <summary>
    /// Applies the high-selector rules of RowHighMvCheckBox1Click to row 3.
    /// </summary>
    public void RowHighMvCheckBox3Click(System.Object Sender)
    {
      if (RowHighMvCheckBox3.Checked)
      {
        RowHighMvCheckBox3.Value = true;
        RowLowMvCheckBox3.Checked = false;
        RowLowMvCheckBox3.Value = false;
        AmountFloatMvEdit3.Value = MaxKeyAmountFloatMvEdit3.Value;
      }
      else
      {
        RowHighMvCheckBox3.Value = false;
        if (!(RowLowMvCheckBox3.Value))
          AmountFloatMvEdit3.Value = 0;
      }
      CalculateAverage();
    }

    /// <summary>
    /// Applies the high-selector rules of RowHighMvCheckBox1Click to row 4.
    /// </summary>
    public void RowHighMvCheckBox4Click(System.Object Sender)
    {
      if (RowHighMvCheckBox4.Checked)
      {
        RowHighMvCheckBox4.Value = true;
        RowLowMvCheckBox4.Checked = false;
        RowLowMvCheckBox4.Value = false;
        AmountFloatMvEdit4.Value = MaxKeyAmountFloatMvEdit4.Value;
      }
      else
      {
        RowHighMvCheckBox4.Value = false;
        if (!(RowLowMvCheckBox4.Value))
          AmountFloatMvEdit4.Value = 0;
      }
      CalculateAverage();
    }

    /// <summary>
    /// Applies the high-selector rules of RowHighMvCheckBox1Click to row 5.
    /// </summary>
    public void RowHighMvCheckBox5Click(System.Object Sender)
    {
      if (RowHighMvCheckBox5.Checked)
      {
        RowHighMvCheckBox5.Value = true;
        RowLowMvCheckBox5.Checked = false;
        RowLowMvCheckBox5.Value = false;
        AmountFloatMvEdit5.Value = MaxKeyAmountFloatMvEdit5.Value;
      }
      else
      {
        RowHighMvCheckBox5.Value = false;
        if (!(RowLowMvCheckBox5.Value))
          AmountFloatMvEdit5.Value = 0;
      }
      CalculateAverage();
    }

    /// <summary>
    /// Steps the first transfer percentage down within 60 to 85: a value below 61 is set to 86 so
    /// the decrement gives 85; e.g. 60 becomes 85 and 70 becomes 69.
    /// </summary>
    public void PrcSpinButtonDownClick(System.Object Sender)
    {
      if (PercentFloatMvEdit.Value < 61)
        PercentFloatMvEdit.Value = 86;
      PercentFloatMvEdit.Value = PercentFloatMvEdit.Value - 1;
      UpdateCalculate(Sender);
    }

    /// <summary>
    /// Steps the second transfer percentage down within 5 to 10: a value below 6 is set to 11, so 5
    /// becomes 10.
    /// </summary>
    public void PrcSpinButtonDownClick2(System.Object Sender)
    {
      if (PercentFloatMvEdit2.Value < 6)
        PercentFloatMvEdit2.Value = 11;
      PercentFloatMvEdit2.Value = PercentFloatMvEdit2.Value - 1;
      UpdateCalculate2(Sender);
    }

    /// <summary>
    /// Steps the third transfer percentage down within 0 to 100, so 0 becomes 100.
    /// </summary>
    public void PrcSpinButtonDownClick3(System.Object Sender)
    {
      if (PercentFloatMvEdit3.Value < 1)
        PercentFloatMvEdit3.Value = 101;
      PercentFloatMvEdit3.Value = PercentFloatMvEdit3.Value - 1;
      UpdateCalculate3(Sender);
    }

    /// <summary>
    /// Steps the first transfer percentage up within 60 to 85: a value above 84 is set to 59, so 85
    /// becomes 60 and 84 becomes 85.
    /// </summary>
    public void PrcSpinButtonUpClick(System.Object Sender)
    {
      if (PercentFloatMvEdit.Value > 84)
        PercentFloatMvEdit.Value = 59;
      PercentFloatMvEdit.Value = PercentFloatMvEdit.Value + 1;
      UpdateCalculate(Sender);
    }

    /// <summary>
    /// Steps the second transfer percentage up within 5 to 10: a value above 9 is set to 4, so 10
    /// becomes 5.
    /// </summary>
    public void PrcSpinButtonUpClick2(System.Object Sender)
    {
      if (PercentFloatMvEdit2.Value > 9)
        PercentFloatMvEdit2.Value = 4;
      PercentFloatMvEdit2.Value = PercentFloatMvEdit2.Value + 1;
      UpdateCalculate2(Sender);
    }

    /// <summary>
    /// Steps the third transfer percentage up within 0 to 100, so 100 becomes 0.
    /// </summary>
    public void PrcSpinButtonUpClick3(System.Object Sender)
    {
      if (PercentFloatMvEdit3.Value > 99)
        PercentFloatMvEdit3.Value = -1;
      PercentFloatMvEdit3.Value = PercentFloatMvEdit3.Value + 1;
      UpdateCalculate3(Sender);
    }

    /// <summary>
    /// Arrow keys step any of the three transfer percentages with the 0 to 100 wrap, not the
    /// narrower spin-button ranges. The calculated figure is refreshed after every key, arrow or
    /// not.
    /// </summary>
    public void PercentFloatMvEditKeyDown(System.Object Sender, ref ushort Key
      , TShiftState Shift)
    {
      TFloatMvEdit Edit;
      Edit = Sender as TFloatMvEdit;
      if (Key == VKUp)
      {
        if (Edit.Value > 99)
          Edit.Value = -1;
        Edit.Value = Edit.Value + 1;
      }
      else
        if (Key == VKDown)
        {
          if (Edit.Value < 1)
            Edit.Value = 101;
          Edit.Value = Edit.Value - 1;
        }
      // The component name decides which calculated edit is refreshed.
      if ((Sender as TFloatMvEdit).Name == "PercentFloatMvEdit")
        UpdateCalculate(Sender);
      else
        if ((Sender as TFloatMvEdit).Name == "PercentFloatMvEdit2")
          UpdateCalculate2(Sender);
        else
          if ((Sender as TFloatMvEdit).Name == "PercentFloatMvEdit3")
            UpdateCalculate3(Sender);
    }

    /// <summary>
    /// When the user leaves a transfer percentage, it is clamped to 0 to 100 with a message box and
    /// its calculated figure is refreshed. The first two edits are clamped to 0 to 100 here, not to
    /// their spin-button ranges.
    /// </summary>
    public void PercentFloatMvEditExit(System.Object Sender)
    {
      if ((Sender as TFloatMvEdit).Value < 0)
      {
        AuMessageDlg("Minimumsverdi er 0", TMsgDlgType.mtInformation, new TMsgDlgBtn[] { TMsgDlgBtn.mbYes
          }, 0);
        (Sender as TFloatMvEdit).Value = 0;
      }
      else
        if ((Sender as TFloatMvEdit).Value > 100)
        {
          AuMessageDlg("Maks verdi er 100", TMsgDlgType.mtInformation, new TMsgDlgBtn[] { 
            TMsgDlgBtn.mbYes }, 0);
          (Sender as TFloatMvEdit).Value = 100;
        }
      if ((Sender as TFloatMvEdit).Name == "PercentFloatMvEdit")
        UpdateCalculate(Sender);
      else
        if ((Sender as TFloatMvEdit).Name == "PercentFloatMvEdit2")
          UpdateCalculate2(Sender);
        else
          if ((Sender as TFloatMvEdit).Name == "PercentFloatMvEdit3")
            UpdateCalculate3(Sender);
    }

    /// <summary>
    /// First calculated transfer figure; e.g. 60% of 250000 gives 150000. Its change handler passes
    /// the value on when the matching checkbox is set.
    /// </summary>
    public void UpdateCalculate(System.Object Sender)
    {
      Transferred_Calc_FloatMvEdit.Value = ((PercentFloatMvEdit.Value * 0.01) * TransferAmountFloatMvEdit.Value);
    }

    /// <summary>
    /// Second calculated transfer figure; e.g. 10% of 250000 gives 25000.
    /// </summary>
    public void UpdateCalculate2(System.Object Sender)
    {
      Transferred_Calc_FloatMvEdit2.Value = ((PercentFloatMvEdit2.Value * 0.01) * TransferAmountFloatMvEdit.Value);
    }

    /// <summary>
    /// Third calculated transfer figure; with the default 100% it equals the base amount.
    /// </summary>
    public void UpdateCalculate3(System.Object Sender)
    {
      Transferred_Calc_FloatMvEdit3.Value = ((PercentFloatMvEdit3.Value * 0.01) * TransferAmountFloatMvEdit.Value);
    }

    /// <summary>
    /// After the base amount is edited, all three calculated figures are refreshed.
    /// </summary>
    public void TransferAmountFloatMvEditExit(System.Object Sender)
    {
      UpdateValues();
    }

    /// <summary>
    /// Checking copies the calculated figure into the first transferred edit. Unchecking only
    /// resets that edit's colour to the window colour and leaves its value and ReadOnly state as
    /// they are.
    /// </summary>
    public void totalResultError_MvCheckBoxClick(System.Object Sender)
    {
      if ((Sender as TMvCheckBox).Checked)
        Transferred_FloatMvEdit.Value = Transferred_Calc_FloatMvEdit.Value;
      else
        Transferred_FloatMvEdit.Color = TColor.clWindow;
    }

    /// <summary>
    /// Keeps the first transferred edit equal to its calculated edit while the checkbox is set;
    /// when it is unchecked, the user's value is left alone.
    /// </summary>
    public void Transferred_Calc_FloatMvEditChange(System.Object Sender)
    {
      if (totalResultError_MvCheckBox.Checked)
        Transferred_FloatMvEdit.Value = (Sender as TFloatMvEdit).Value;
    }

    /// <summary>
    /// Third-figure counterpart of totalResultError_MvCheckBoxClick: checking copies the calculated
    /// value, unchecking only resets the colour.
    /// </summary>
    public void totalResultError_MvCheckBox3Click(System.Object Sender)
    {
      if ((Sender as TMvCheckBox).Checked)
        Transferred_FloatMvEdit3.Value = Transferred_Calc_FloatMvEdit3.Value;
      else
        Transferred_FloatMvEdit3.Color = TColor.clWindow;
    }

    /// <summary>
    /// Second-figure counterpart of totalResultError_MvCheckBoxClick: checking copies the
    /// calculated value, unchecking only resets the colour.
    /// </summary>
    public void totalResultError_MvCheckBox2Click(System.Object Sender)
    {
      if ((Sender as TMvCheckBox).Checked)
        Transferred_FloatMvEdit2.Value = Transferred_Calc_FloatMvEdit2.Value;
      else
        Transferred_FloatMvEdit2.Color = TColor.clWindow;
    }

    /// <summary>
    /// Keeps the third transferred edit equal to its calculated edit while its checkbox is set.
    /// </summary>
    public void Transferred_Calc_FloatMvEdit3Change(System.Object Sender)
    {
      if (totalResultError_MvCheckBox3.Checked)
        Transferred_FloatMvEdit3.Value = (Sender as TFloatMvEdit).Value;
    }

    /// <summary>
    /// Keeps the second transferred edit equal to its calculated edit while its checkbox is set.
    /// </summary>
    public void Transferred_Calc_FloatMvEdit2Change(System.Object Sender)
    {
      if (totalResultError_MvCheckBox2.Checked)
        Transferred_FloatMvEdit2.Value = (Sender as TFloatMvEdit).Value;
    }

    /// <summary>
    /// Restores the defaults. The base amount returns to the value the dialog opened with, the year
    /// choice to this year, and the rows to A1 to A5 with default percentages for year 0.
    /// Ifsetdefault is raised so that SetKeyindexValues skips its own recalculation; the final
    /// KICalculate computes the bounds once and lowers the flag again.
    /// </summary>
    internal void SetDefault()
    {
      Ifsetdefault = true;
      OVAlue = 0;
      TransferAmountFloatMvEdit.Value = ResultOValue;
      TempValue = ResultOValue;
      // Checking this radio button can run its click handler, which resets the year flag and
      // reloads the rows before the next line replaces them.
      This_Year_RadioButton1.Checked = true;
      SetKeyindexValues(0);
      KICalculate(true);
    }

    /// <summary>
    /// Recomputes every row's lower and upper bound as percentage × 0.01 × |key amount| and clears
    /// Ifsetdefault. Row amounts and the average are left as they are, so a selected row keeps its
    /// previous amount until its own update runs.
    /// </summary>
    internal void KICalculate([DefaultParameterValue(true)] bool SetDefault)
    {
      MinKeyAmountFloatMvEdit1.Value = MinPercentFloatMvEdit1.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit1.Value);
      MaxKeyAmountFloatMvEdit1.Value = MaxPercentFloatMvEdit1.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit1.Value);
      MinKeyAmountFloatMvEdit2.Value = MinPercentFloatMvEdit2.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit2.Value);
      MaxKeyAmountFloatMvEdit2.Value = MaxPercentFloatMvEdit2.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit2.Value);
      MinKeyAmountFloatMvEdit3.Value = MinPercentFloatMvEdit3.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit3.Value);
      MaxKeyAmountFloatMvEdit3.Value = MaxPercentFloatMvEdit3.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit3.Value);
      MinKeyAmountFloatMvEdit4.Value = MinPercentFloatMvEdit4.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit4.Value);
      MaxKeyAmountFloatMvEdit4.Value = MaxPercentFloatMvEdit4.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit4.Value);
      MinKeyAmountFloatMvEdit5.Value = MinPercentFloatMvEdit5.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit5.Value);
      MaxKeyAmountFloatMvEdit5.Value = MaxPercentFloatMvEdit5.Value * 0.01 * Math.Abs(KeyAmountFloatMvEdit5.Value);
      Ifsetdefault = false;
    }

    /// <summary>
    /// Fills the five ratio lists with the same names, from ratio 1 up to GetKeyRatioCount. Items
    /// are appended, so a second call duplicates them; ShowDlg clears the lists before freeing the
    /// form.
    /// </summary>
    internal void FillDropDowns()
    {
      int i;
      int HighId;
      HighId = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetKeyRatioCount();
      for (i = 1; i <= HighId; i = i + 1)
      {
        // Ratio 8 is skipped, so every list position from 7 onward is two less than its ratio
        // number, and index i shows ratio i + 2 in the CloseUp handlers.
        if (i != 8)
        {
          Comparative_StrMvComboBox1.Items.Add(((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetKeyRatioName(i));
          Comparative_StrMvComboBox2.Items.Add(((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetKeyRatioName(i));
          Comparative_StrMvComboBox3.Items.Add(((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetKeyRatioName(i));
          Comparative_StrMvComboBox4.Items.Add(((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetKeyRatioName(i));
          Comparative_StrMvComboBox5.Items.Add(((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetKeyRatioName(i));
        }
      }
    }

    /// <summary>
    /// Sets klow and khigh to the default lower and upper percentages for a ratio id, and to 0 and
    /// 0 for any id not matched. The figures for A1 to A5 must stay equal to those in
    /// SetDefaultPercentValues and EstablishBasicMd.
    /// </summary>
    internal void FindPercentValues(string str)
    {
      klow = 0;
      khigh = 0;
      if (str == "A1")
      {
        klow = 5;
        khigh = 10;
      }
      else
        if (str == "A2")
        {
          klow = 0.5;
          khigh = 1;
        }
        else
          if (str == "A3")
          {
            klow = 1;
            khigh = 2;
          }
          else
            if (str == "A4")
            {
              klow = 1;
              khigh = 5;
            }
            else
              if (str == "A5")
              {
                klow = 0.25;
                khigh = 0.5;
              }
              else
                if (str == "A6")
                {
                  // For A6 both percentages are 1, so the lower and upper bounds come out equal.
                  klow = 1;
                  khigh = 1;
                }
    }

    /// <summary>
    /// Writes the fixed default percentages for rows 1 to 5; they are the same figures
    /// FindPercentValues gives for A1 to A5 and EstablishBasicMd stores in a new model.
    /// </summary>
    internal void SetDefaultPercentValues()
    {
      MinPercentFloatMvEdit1.Value = 5;
      MaxPercentFloatMvEdit1.Value = 10;
      MinPercentFloatMvEdit2.Value = 0.5;
      MaxPercentFloatMvEdit2.Value = 1;
      MinPercentFloatMvEdit3.Value = 1;
      MaxPercentFloatMvEdit3.Value = 2;
      MinPercentFloatMvEdit4.Value = 1;
      MaxPercentFloatMvEdit4.Value = 5;
      MinPercentFloatMvEdit5.Value = 0.25;
      MaxPercentFloatMvEdit5.Value = 0.5;
    }

    /// <summary>
    /// Takes the snapshot used when the dialog is cancelled: list index and text, key amount,
    /// percentages, bounds, amounts, selectors and transfer figures. ShowDlg takes it after loading
    /// and RestoreValues writes it back. The year and result-error checkboxes are not part of it;
    /// ShowDlg keeps those separately.
    /// </summary>
    internal void SaveValues()
    {
      comb1 = Comparative_StrMvComboBox1.ItemIndex;
      cbstring1 = Comparative_StrMvComboBox1.Value;
      comb2 = Comparative_StrMvComboBox2.ItemIndex;
      cbstring2 = Comparative_StrMvComboBox2.Value;
      comb3 = Comparative_StrMvComboBox3.ItemIndex;
      cbstring3 = Comparative_StrMvComboBox3.Value;
      comb4 = Comparative_StrMvComboBox4.ItemIndex;
      cbstring4 = Comparative_StrMvComboBox4.Value;
      comb5 = Comparative_StrMvComboBox5.ItemIndex;
      cbstring5 = Comparative_StrMvComboBox5.Value;
      ka1 = KeyAmountFloatMvEdit1.Value;
      ka2 = KeyAmountFloatMvEdit2.Value;
      ka3 = KeyAmountFloatMvEdit3.Value;
      ka4 = KeyAmountFloatMvEdit4.Value;
      ka5 = KeyAmountFloatMvEdit5.Value;
      minp1 = MinPercentFloatMvEdit1.Value;
      minp2 = MinPercentFloatMvEdit2.Value;
      minp3 = MinPercentFloatMvEdit3.Value;
      minp4 = MinPercentFloatMvEdit4.Value;
      minp5 = MinPercentFloatMvEdit5.Value;
      maxp1 = MaxPercentFloatMvEdit1.Value;
      maxp2 = MaxPercentFloatMvEdit2.Value;
      maxp3 = MaxPercentFloatMvEdit3.Value;
      maxp4 = MaxPercentFloatMvEdit4.Value;
      maxp5 = MaxPercentFloatMvEdit5.Value;
      low1 = MinKeyAmountFloatMvEdit1.Value;
      low2 = MinKeyAmountFloatMvEdit2.Value;
      low3 = MinKeyAmountFloatMvEdit3.Value;
      low4 = MinKeyAmountFloatMvEdit4.Value;
      low5 = MinKeyAmountFloatMvEdit5.Value;
      upp1 = MaxKeyAmountFloatMvEdit1.Value;
      upp2 = MaxKeyAmountFloatMvEdit2.Value;
      upp3 = MaxKeyAmountFloatMvEdit3.Value;
      upp4 = MaxKeyAmountFloatMvEdit4.Value;
      upp5 = MaxKeyAmountFloatMvEdit5.Value;
      avg1 = AmountFloatMvEdit1.Value;
      avg2 = AmountFloatMvEdit2.Value;
      avg3 = AmountFloatMvEdit3.Value;
      avg4 = AmountFloatMvEdit4.Value;
      avg5 = AmountFloatMvEdit5.Value;
      Tranfproc = PercentFloatMvEdit.Value;
      Tranfproc2 = PercentFloatMvEdit2.Value;
      Tranfproc3 = PercentFloatMvEdit3.Value;
      RowLow1 = RowLowMvCheckBox1.Value;
      RowLow2 = RowLowMvCheckBox2.Value;
      RowLow3 = RowLowMvCheckBox3.Value;
      RowLow4 = RowLowMvCheckBox4.Value;
      RowLow5 = RowLowMvCheckBox5.Value;
      RowHigh1 = RowHighMvCheckBox1.Value;
      RowHigh2 = RowHighMvCheckBox2.Value;
      RowHigh3 = RowHighMvCheckBox3.Value;
      RowHigh4 = RowHighMvCheckBox4.Value;
      RowHigh5 = RowHighMvCheckBox5.Value;
      trans = TransferAmountFloatMvEdit.Value;
      tranf = Transferred_FloatMvEdit.Value;
      // Tranf2 holds the third transferred edit and Tranf3 the second; RestoreValues uses the same
      // crossed pairing, so both must be changed together.
      Tranf2 = Transferred_FloatMvEdit3.Value;
      Tranf3 = Transferred_FloatMvEdit2.Value;
    }

    /// <summary>
    /// Writes the SaveValues snapshot back into the controls. Each list gets its index and text
    /// back and is then rebound to aView; numeric edits and selectors are set directly from the
    /// saved fields.
    /// </summary>
    internal void RestoreValues(TView aView)
    {
      Comparative_StrMvComboBox1.ItemIndex = comb1;
      Comparative_StrMvComboBox1.Value = cbstring1;
      Comparative_StrMvComboBox1.ReconnectToView(aView);
      Comparative_StrMvComboBox2.ItemIndex = comb2;
      Comparative_StrMvComboBox2.Value = cbstring2;
      Comparative_StrMvComboBox2.ReconnectToView(aView);
      Comparative_StrMvComboBox3.ItemIndex = comb3;
      Comparative_StrMvComboBox3.Value = cbstring3;
      Comparative_StrMvComboBox3.ReconnectToView(aView);
      Comparative_StrMvComboBox4.ItemIndex = comb4;
      Comparative_StrMvComboBox4.Value = cbstring4;
      Comparative_StrMvComboBox4.ReconnectToView(aView);
      Comparative_StrMvComboBox5.ItemIndex = comb5;
      Comparative_StrMvComboBox5.Value = cbstring5;
      Comparative_StrMvComboBox5.ReconnectToView(aView);
      KeyAmountFloatMvEdit1.Value = ka1;
      KeyAmountFloatMvEdit2.Value = ka2;
      KeyAmountFloatMvEdit3.Value = ka3;
      KeyAmountFloatMvEdit4.Value = ka4;
      KeyAmountFloatMvEdit5.Value = ka5;
      MinPercentFloatMvEdit1.Value = minp1;
      MinPercentFloatMvEdit2.Value = minp2;
      MinPercentFloatMvEdit3.Value = minp3;
      MinPercentFloatMvEdit4.Value = minp4;
      MinPercentFloatMvEdit5.Value = minp5;
      MaxPercentFloatMvEdit1.Value = maxp1;
      MaxPercentFloatMvEdit2.Value = maxp2;
      MaxPercentFloatMvEdit3.Value = maxp3;
      MaxPercentFloatMvEdit4.Value = maxp4;
      MaxPercentFloatMvEdit5.Value = maxp5;
      MinKeyAmountFloatMvEdit1.Value = low1;
      MinKeyAmountFloatMvEdit2.Value = low2;
      MinKeyAmountFloatMvEdit3.Value = low3;
      MinKeyAmountFloatMvEdit4.Value = low4;
      MinKeyAmountFloatMvEdit5.Value = low5;
      MaxKeyAmountFloatMvEdit1.Value = upp1;
      MaxKeyAmountFloatMvEdit2.Value = upp2;
      MaxKeyAmountFloatMvEdit3.Value = upp3;
      MaxKeyAmountFloatMvEdit4.Value = upp4;
      MaxKeyAmountFloatMvEdit5.Value = upp5;
      AmountFloatMvEdit1.Value = avg1;
      AmountFloatMvEdit2.Value = avg2;
      AmountFloatMvEdit3.Value = avg3;
      AmountFloatMvEdit4.Value = avg4;
      AmountFloatMvEdit5.Value = avg5;
      RowLowMvCheckBox1.Value = RowLow1;
      RowLowMvCheckBox2.Value = RowLow2;
      RowLowMvCheckBox3.Value = RowLow3;
      RowLowMvCheckBox4.Value = RowLow4;
      RowLowMvCheckBox5.Value = RowLow5;
      RowHighMvCheckBox1.Value = RowHigh1;
      RowHighMvCheckBox2.Value = RowHigh2;
      RowHighMvCheckBox3.Value = RowHigh3;
      RowHighMvCheckBox4.Value = RowHigh4;
      RowHighMvCheckBox5.Value = RowHigh5;
      PercentFloatMvEdit.Value = Tranfproc;
      PercentFloatMvEdit2.Value = Tranfproc2;
      PercentFloatMvEdit3.Value = Tranfproc3;
      TransferAmountFloatMvEdit.Value = trans;
      Transferred_FloatMvEdit.Value = tranf;
      Transferred_FloatMvEdit3.Value = Tranf2;
      Transferred_FloatMvEdit2.Value = Tranf3;
    }

    /// <summary>
    /// Resets all five rows to the fixed ratios A1 to A5 for the given year (the radio handlers
    /// pass 0 for this year and 1 for the previous year). It also sets default percentages and,
    /// unless SetDefault is running, recomputes the bounds.
    /// </summary>
    internal void SetKeyindexValues([DefaultParameterValue(0)] int Year)
    {
      KeyAmountFloatMvEdit1.Value = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetCalculatedValue(
        "A1", Year);
      Comparative_StrMvComboBox1.Value = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetNameFromId(
        "A1");
      KeyAmountFloatMvEdit2.Value = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetCalculatedValue(
        "A2", Year);
      Comparative_StrMvComboBox2.Value = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetNameFromId(
        "A2");
      KeyAmountFloatMvEdit3.Value = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetCalculatedValue(
        "A3", Year);
      Comparative_StrMvComboBox3.Value = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetNameFromId(
        "A3");
      KeyAmountFloatMvEdit4.Value = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetCalculatedValue(
        "A4", Year);
      Comparative_StrMvComboBox4.Value = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetNameFromId(
        "A4");
      KeyAmountFloatMvEdit5.Value = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetCalculatedValue(
        "A5", Year);
      Comparative_StrMvComboBox5.Value = ((TAuditStorageUnit)FAppStorageUnit).AuditKeyRatioManager.GetNameFromId(
        "A5");
      // Percentages are reset after the key amounts, so the bounds computed next use both new
      // values.
      SetDefaultPercentValues();
      if (!(Ifsetdefault))
        KICalculate(false);
    }

    /// <summary>
    /// Enables the include-this-year option only when more than two years are counted; e.g. 3
    /// enables it, while 2 disables it and forces it checked. StrToInt raises on text that is not
    /// an integer.
    /// </summary>
    internal void SetUseThisYearOnAverage()
    {
      if (SysUtils.StrToInt(AverageYearEdit0.Text) > 2)
        IncludeThisYearCheckBox.Enabled = true;
      else
      {
        IncludeThisYearCheckBox.Enabled = false;
        IncludeThisYearCheckBox.Checked = true;
      }
    }

    /// <summary>
    /// Reloads each row's key amount for its selected ratio under the current ThisOrLastYear while
    /// keeping the percentages, then recomputes both bounds per row. Rows with no selection keep
    /// their key amount but still get fresh bounds.
    /// </summary>
    internal void UpdateComboboxes(System.Object Sender)
    {
      CStrMvComboBox1CloseUp(false);
      MinKeyAmountUpdate1(Sender);
      MaxKeyAmountUpdate1(Sender);
      CStrMvComboBox2CloseUp(false);
      MinKeyAmountUpdate2(Sender);
      MaxKeyAmountUpdate2(Sender);
      CStrMvComboBox3CloseUp(false);
      MinKeyAmountUpdate3(Sender);
      MaxKeyAmountUpdate3(Sender);
      CStrMvComboBox4CloseUp(false);
      MinKeyAmountUpdate4(Sender);
      MaxKeyAmountUpdate4(Sender);
      CStrMvComboBox5CloseUp(false);
      MinKeyAmountUpdate5(Sender);
      MaxKeyAmountUpdate5(Sender);
    }

    /// <summary>
    /// Binds every model-aware control to FKeyDlgView, which must already have its model manager
    /// and base address; labels and plain VCL controls are left out.
    /// </summary>
    internal void ReconnectToView()
    {
      Comparative_StrMvComboBox1.ReconnectToView(FKeyDlgView);
      Comparative_StrMvComboBox2.ReconnectToView(FKeyDlgView);
      Comparative_StrMvComboBox3.ReconnectToView(FKeyDlgView);
      Comparative_StrMvComboBox4.ReconnectToView(FKeyDlgView);
      Comparative_StrMvComboBox5.ReconnectToView(FKeyDlgView);
      MinPercentFloatMvEdit1.ReconnectToView(FKeyDlgView);
      MinPercentFloatMvEdit2.ReconnectToView(FKeyDlgView);
      MinPercentFloatMvEdit3.ReconnectToView(FKeyDlgView);
      MinPercentFloatMvEdit4.ReconnectToView(FKeyDlgView);
      MinPercentFloatMvEdit5.ReconnectToView(FKeyDlgView);
      MaxPercentFloatMvEdit1.ReconnectToView(FKeyDlgView);
      MaxPercentFloatMvEdit2.ReconnectToView(FKeyDlgView);
      MaxPercentFloatMvEdit3.ReconnectToView(FKeyDlgView);
      MaxPercentFloatMvEdit4.ReconnectToView(FKeyDlgView);
      MaxPercentFloatMvEdit5.ReconnectToView(FKeyDlgView);
      KeyAmountFloatMvEdit1.ReconnectToView(FKeyDlgView);
      KeyAmountFloatMvEdit2.ReconnectToView(FKeyDlgView);
      KeyAmountFloatMvEdit3.ReconnectToView(FKeyDlgView);
      KeyAmountFloatMvEdit4.ReconnectToView(FKeyDlgView);
      KeyAmountFloatMvEdit5.ReconnectToView(FKeyDlgView);
      MinKeyAmountFloatMvEdit1.ReconnectToView(FKeyDlgView);
      MinKeyAmountFloatMvEdit2.ReconnectToView(FKeyDlgView);
      MinKeyAmountFloatMvEdit3.ReconnectToView(FKeyDlgView);
      MinKeyAmountFloatMvEdit4.ReconnectToView(FKeyDlgView);
      MinKeyAmountFloatMvEdit5.ReconnectToView(FKeyDlgView);
      MaxKeyAmountFloatMvEdit1.ReconnectToView(FKeyDlgView);
      MaxKeyAmountFloatMvEdit2.ReconnectToView(FKeyDlgView);
      MaxKeyAmountFloatMvEdit3.ReconnectToView(FKeyDlgView);
      MaxKeyAmountFloatMvEdit4.ReconnectToView(FKeyDlgView);
      MaxKeyAmountFloatMvEdit5.ReconnectToView(FKeyDlgView);
      AmountFloatMvEdit1.ReconnectToView(FKeyDlgView);
      AmountFloatMvEdit2.ReconnectToView(FKeyDlgView);
      AmountFloatMvEdit3.ReconnectToView(FKeyDlgView);
      AmountFloatMvEdit4.ReconnectToView(FKeyDlgView);
      AmountFloatMvEdit5.ReconnectToView(FKeyDlgView);
      PercentFloatMvEdit.ReconnectToView(FKeyDlgView);
      PercentFloatMvEdit2.ReconnectToView(FKeyDlgView);
      PercentFloatMvEdit3.ReconnectToView(FKeyDlgView);
      totalResultErro_MvLabel.ReconnectToView(FKeyDlgView);
      totalResultErro_MvLabel2.ReconnectToView(FKeyDlgView);
      totalResultErro_MvLabel3.ReconnectToView(FKeyDlgView);
      totalResultError_MvCheckBox.ReconnectToView(FKeyDlgView);
      totalResultError_MvCheckBox3.ReconnectToView(FKeyDlgView);
      totalResultError_MvCheckBox2.ReconnectToView(FKeyDlgView);
      Transferred_FloatMvEdit.ReconnectToView(FKeyDlgView);
      Transferred_FloatMvEdit2.ReconnectToView(FKeyDlgView);
      Transferred_FloatMvEdit3.ReconnectToView(FKeyDlgView);
      RowLowMvCheckBox1.ReconnectToView(FKeyDlgView);
      RowLowMvCheckBox2.ReconnectToView(FKeyDlgView);
      RowLowMvCheckBox3.ReconnectToView(FKeyDlgView);
      RowLowMvCheckBox4.ReconnectToView(FKeyDlgView);
      RowLowMvCheckBox5.ReconnectToView(FKeyDlgView);
      RowHighMvCheckBox1.ReconnectToView(FKeyDlgView);
      RowHighMvCheckBox2.ReconnectToView(FKeyDlgView);
      RowHighMvCheckBox3.ReconnectToView(FKeyDlgView);
      RowHighMvCheckBox4.ReconnectToView(FKeyDlgView);
      RowHighMvCheckBox5.ReconnectToView(FKeyDlgView);
      MvCheckBox6.ReconnectToView(FKeyDlgView);
      TransferAmountFloatMvEdit.ReconnectToView(FKeyDlgView);
    }

    /// <summary>
    /// Paints the computed edits (key amounts, bounds, row amounts, average and calculated
    /// transfers) in the colour style's disabled colour.
    /// </summary>
    internal void SetDisabledColor()
    {
      KeyAmountFloatMvEdit1.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      KeyAmountFloatMvEdit2.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      KeyAmountFloatMvEdit3.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      KeyAmountFloatMvEdit4.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      KeyAmountFloatMvEdit5.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      MinKeyAmountFloatMvEdit1.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      MinKeyAmountFloatMvEdit2.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      MinKeyAmountFloatMvEdit3.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      MinKeyAmountFloatMvEdit4.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      MinKeyAmountFloatMvEdit5.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      MaxKeyAmountFloatMvEdit1.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      MaxKeyAmountFloatMvEdit2.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      MaxKeyAmountFloatMvEdit3.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      MaxKeyAmountFloatMvEdit4.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      MaxKeyAmountFloatMvEdit5.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      AmountFloatMvEdit1.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      AmountFloatMvEdit2.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      AmountFloatMvEdit3.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      AmountFloatMvEdit4.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      AmountFloatMvEdit5.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      AverageSum_FloatMvEdit.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      Transferred_Calc_FloatMvEdit.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      Transferred_Calc_FloatMvEdit2.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      Transferred_Calc_FloatMvEdit3.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
    }

    /// <summary>
    /// For each result-error checkbox that is set, shows its transferred edit in the disabled
    /// colour and makes it read-only; edits whose checkbox is unset are not changed. Inside each
    /// branch IfThen always takes the disabled colour, because its condition is the one already
    /// tested.
    /// </summary>
    internal void HandelTotalResultErrorCheckBox()
    {
      if (totalResultError_MvCheckBox.Value)
      {
        Transferred_FloatMvEdit.Color = (TColor)Borland.Vcl.Units.Math.IfThen(totalResultError_MvCheckBox.Value, (int)TColorStyle
          .GetDisabledColor(TColorStyle.hg.bom), (int)TColor.clWindow);
        Transferred_FloatMvEdit.ReadOnly = totalResultError_MvCheckBox.Value;
      }
      if (totalResultError_MvCheckBox3.Value)
      {
        Transferred_FloatMvEdit3.Color = (TColor)Borland.Vcl.Units.Math.IfThen(totalResultError_MvCheckBox3.Value, (int)TColorStyle
          .GetDisabledColor(TColorStyle.hg.bom), (int)TColor.clWindow);
        Transferred_FloatMvEdit3.ReadOnly = totalResultError_MvCheckBox3.Value;
      }
      if (totalResultError_MvCheckBox2.Value)
      {
        Transferred_FloatMvEdit2.Color = (TColor)Borland.Vcl.Units.Math.IfThen(totalResultError_MvCheckBox2.Value, (int)TColorStyle
          .GetDisabledColor(TColorStyle.hg.bom), (int)TColor.clWindow);
        Transferred_FloatMvEdit2.ReadOnly = totalResultError_MvCheckBox2.Value;
      }
    }

    /// <summary>
    /// Adds the dialog's entries to a base model: ratio names and year 0 key amounts for A1 to A5,
    /// default percentages, precomputed bounds, zero amounts, selectors stored as the string false,
    /// and transfer percentages. A null model gets nothing. ShowDlg calls this only when
    /// key-amount-float-edit1 is absent, so that single entry stands for the whole set.
    /// </summary>
    internal void EstablishBasicMd(TBaseAppStorageUnit AppStorageUnit, TMd Basemodel)
    {
      double comValue;
      double comValue2;
      double comValue3;
      double comValue4;
      double comValue5;
      if (Basemodel != null)
      {
        Basemodel.AddModel(new TStrMd("comparative-edit1", ((TAuditStorageUnit)AppStorageUnit).AuditKeyRatioManager.GetNameFromId(
          "A1")), true);
        Basemodel.AddModel(new TStrMd("comparative-edit2", ((TAuditStorageUnit)AppStorageUnit).AuditKeyRatioManager.GetNameFromId(
          "A2")), true);
        Basemodel.AddModel(new TStrMd("comparative-edit3", ((TAuditStorageUnit)AppStorageUnit).AuditKeyRatioManager.GetNameFromId(
          "A3")), true);
        Basemodel.AddModel(new TStrMd("comparative-edit4", ((TAuditStorageUnit)AppStorageUnit).AuditKeyRatioManager.GetNameFromId(
          "A4")), true);
        Basemodel.AddModel(new TStrMd("comparative-edit5", ((TAuditStorageUnit)AppStorageUnit).AuditKeyRatioManager.GetNameFromId(
          "A5")), true);
        comValue = ((TAuditStorageUnit)AppStorageUnit).AuditKeyRatioManager.GetCalculatedValue("A1", 0);
        comValue2 = ((TAuditStorageUnit)AppStorageUnit).AuditKeyRatioManager.GetCalculatedValue("A2", 0);
        comValue3 = ((TAuditStorageUnit)AppStorageUnit).AuditKeyRatioManager.GetCalculatedValue("A3", 0);
        comValue4 = ((TAuditStorageUnit)AppStorageUnit).AuditKeyRatioManager.GetCalculatedValue("A4", 0);
        comValue5 = ((TAuditStorageUnit)AppStorageUnit).AuditKeyRatioManager.GetCalculatedValue("A5", 0);
        Basemodel.AddModel(new TFloatMd("key-amount-float-edit1", comValue), true);
        Basemodel.AddModel(new TFloatMd("key-amount-float-edit2", comValue2), true);
        Basemodel.AddModel(new TFloatMd("key-amount-float-edit3", comValue3), true);
        Basemodel.AddModel(new TFloatMd("key-amount-float-edit4", comValue4), true);
        Basemodel.AddModel(new TFloatMd("key-amount-float-edit5", comValue5), true);
        Basemodel.AddModel(new TFloatMd("min-percent-float-edit1", 5), true);
        Basemodel.AddModel(new TFloatMd("min-percent-float-edit2", 0.5), true);
        Basemodel.AddModel(new TFloatMd("min-percent-float-edit3", 1), true);
        Basemodel.AddModel(new TFloatMd("min-percent-float-edit4", 1), true);
        Basemodel.AddModel(new TFloatMd("min-percent-float-edit5", 0.25), true);
        Basemodel.AddModel(new TFloatMd("max-percent-float-edit1", 10), true);
        Basemodel.AddModel(new TFloatMd("max-percent-float-edit2", 1), true);
        Basemodel.AddModel(new TFloatMd("max-percent-float-edit3", 2), true);
        Basemodel.AddModel(new TFloatMd("max-percent-float-edit4", 5), true);
        Basemodel.AddModel(new TFloatMd("max-percent-float-edit5", 0.5), true);
        // Bounds use the same formula as KICalculate; e.g. a year 0 key amount of -2000 gives 100
        // for row 1's lower bound and 200 for its upper bound.
        Basemodel.AddModel(new TFloatMd("min-key-amount-float-edit1", ((double)(Math.Abs(comValue)) * 5) * 0.01), true);
        Basemodel.AddModel(new TFloatMd("min-key-amount-float-edit2", ((double)(Math.Abs(comValue2)) * (double)(0.5)) * 0.01), true);
        Basemodel.AddModel(new TFloatMd("min-key-amount-float-edit3", ((double)(Math.Abs(comValue3)) * 1) * 0.01), true);
        Basemodel.AddModel(new TFloatMd("min-key-amount-float-edit4", ((double)(Math.Abs(comValue4)) * 1) * 0.01), true);
        Basemodel.AddModel(new TFloatMd("min-key-amount-float-edit5", ((double)(Math.Abs(comValue5)) * (double)(0.25)) * 0.01), true);
        Basemodel.AddModel(new TFloatMd("max-key-amount-float-edit1", ((double)(Math.Abs(comValue)) * 10) * 0.01), true);
        Basemodel.AddModel(new TFloatMd("max-key-amount-float-edit2", ((double)(Math.Abs(comValue2)) * 1) * 0.01), true);
        Basemodel.AddModel(new TFloatMd("max-key-amount-float-edit3", ((double)(Math.Abs(comValue3)) * 2) * 0.01), true);
        Basemodel.AddModel(new TFloatMd("max-key-amount-float-edit4", ((double)(Math.Abs(comValue4)) * 5) * 0.01), true);
        Basemodel.AddModel(new TFloatMd("max-key-amount-float-edit5", ((double)(Math.Abs(comValue5)) * (double)(0.5)) * 0.01), true);
        Basemodel.AddModel(new TFloatMd("amount-float-edit1", 0), true);
        Basemodel.AddModel(new TFloatMd("amount-float-edit2", 0), true);
        Basemodel.AddModel(new TFloatMd("amount-float-edit3", 0), true);
        Basemodel.AddModel(new TFloatMd("amount-float-edit4", 0), true);
        Basemodel.AddModel(new TFloatMd("amount-float-edit5", 0), true);
        Basemodel.AddModel(new TStrMd("rowlow-checkbox1", "false"), true);
        Basemodel.AddModel(new TStrMd("rowlow-checkbox2", "false"), true);
        Basemodel.AddModel(new TStrMd("rowlow-checkbox3", "false"), true);
        Basemodel.AddModel(new TStrMd("rowlow-checkbox4", "false"), true);
        Basemodel.AddModel(new TStrMd("rowlow-checkbox5", "false"), true);
        Basemodel.AddModel(new TStrMd("rowhigh-checkbox1", "false"), true);
        Basemodel.AddModel(new TStrMd("rowhigh-checkbox2", "false"), true);
        Basemodel.AddModel(new TStrMd("rowhigh-checkbox3", "false"), true);
        Basemodel.AddModel(new TStrMd("rowhigh-checkbox4", "false"), true);
        Basemodel.AddModel(new TStrMd("rowhigh-checkbox5", "false"), true);
        Basemodel.AddModel(new TFloatMd("avarage-sum", 0), true);
        Basemodel.AddModel(new TStrMd("rbv-checkbox1", "false"), true);
        Basemodel.AddModel(new TFloatMd("transfer-amount-float-edit", 0), true);
        // Transfer percentages start at the bottom of the first spin range (60), the top of the
        // second (10) and the top of the third (100).
        Basemodel.AddModel(new TFloatMd("percent-float-edit0", 60), true);
        Basemodel.AddModel(new TFloatMd("percent-float-edit2", 10), true);
        Basemodel.AddModel(new TFloatMd("percent-float-edit3", 100), true);
        Basemodel.AddModel(new TFloatMd("limit-balance-sheet-item-onkey-calc", 0), true);
        Basemodel.AddModel(new TFloatMd("classification-error-onkey-calc", 0), true);
        Basemodel.AddModel(new TFloatMd("distribution-amount-single-post-onkey-calc", 0), true);
        Basemodel.AddModel(new TStrMd("use-limit-balance-sheet-item-onkey-checkbox", "false"), true);
        Basemodel.AddModel(new TStrMd("use-distribution-amount-single-post-onkey-checkbox", "false"), true);
        Basemodel.AddModel(new TStrMd("use-classification-error-onkey-checkbox", "false"), true);
        Basemodel.AddModel(new TFloatMd("limit-balance-sheet-item-onkey", 0), true);
        Basemodel.AddModel(new TFloatMd("classification-error-onkey", 0), true);
        Basemodel.AddModel(new TFloatMd("distribution-amount-single-post-onkey", 0), true);
      }
    }

    /// <summary>
    /// Averages the row amounts that are above 0, ignoring zero and negative amounts, and stores
    /// the result rounded to a whole number; if no amount is positive it stores 0. E.g. amounts
    /// 100, 0, 50, 0 and 30 give 180 / 3 = 60.
    /// </summary>
    internal void CalculateAverage()
    {
      int count;
      double numb;
      count = 0;
      numb = 0;
      // Row 1 starts the sum; each later row adds to it only when its amount is positive.
      if (AmountFloatMvEdit1.Value > 0)
      {
        count = count + 1;
        numb = AmountFloatMvEdit1.Value;
      }
      if (AmountFloatMvEdit2.Value > 0)
      {
        count = count + 1;
        numb = numb + AmountFloatMvEdit2.Value;
      }
      if (AmountFloatMvEdit3.Value > 0)
      {
        count = count + 1;
        numb = numb + AmountFloatMvEdit3.Value;
      }
      if (AmountFloatMvEdit4.Value > 0)
      {
        count = count + 1;
        numb = numb + AmountFloatMvEdit4.Value;
      }
      if (AmountFloatMvEdit5.Value > 0)
      {
        count = count + 1;
        numb = numb + AmountFloatMvEdit5.Value;
      }
      if ((count == 0) || (numb == 0))
      {
        AverageSum_FloatMvEdit.Value = 0;
      }
      else
      {
        // Math.Round rounds halves to even, so amounts 1 and 4 average to 2.5 and show as 2; the
        // checked conversion throws if the result is beyond the range of long.
        AverageSum_FloatMvEdit.Value = checked((long)(Math.Round((double)(Math.Abs(numb)) / count)));
      }
    }

    /// <summary>
    /// Refreshes all three calculated transfer figures from the current base amount.
    /// </summary>
    internal void UpdateValues()
    {
      UpdateCalculate(null);
      UpdateCalculate2(null);
      UpdateCalculate3(null);
    }

    /// <summary>
    /// Shows the dialog modally. Value1 is the base transfer amount, and Value, Value2 and Value3
    /// are the three transferred figures. On OK they are updated, Value2 and Value3 rounded to
    /// integers, and true is returned. On any other outcome the arguments get their entry values
    /// back, the controls return to their snapshot, and false is returned. The form is created and
    /// freed here.
    /// </summary>
    [method: TMethodAttribute(4u)]
    public static bool ShowDlg(TKeyOnPlanDlgForm.mc Self, TBaseAppStorageUnit AppStorageUnit
      , TMd aBaseModel, TView aView, ref double Value1, ref double Value
      , ref int Value2, ref int Value3)
    {
      bool Result;
      TKeyOnPlanDlgForm frm;
      TMd tmpMd;
      int res;
      double OValue1;
      double OValue;
      int OValue2;
      int OValue3;
      bool OYear;
      bool OLimit1;
      bool OLimit2;
      bool OLimit3;

      // Entry values are kept so that a cancel can hand them back unchanged.
      OValue1 = Value1;
      OValue = Value;
      OValue2 = Value2;
      OValue3 = Value3;
      frm = new TKeyOnPlanDlgForm(null);
      try
      {
        // LoadState stays true until loading ends, so the previous-year click handler does not
        // reload rows while the form is being filled.
        LoadState = true;
        tmpMd = null;
        // The model is populated only when its first entry is absent; a null base model leaves
        // tmpMd null and the view without a base address.
        if (aBaseModel != null)
          if (aBaseModel.FindModel("key-amount-float-edit1", false) == null)
          {
            frm.EstablishBasicMd(AppStorageUnit, aBaseModel);
            tmpMd = aBaseModel;
          }
          else
            //Model is already populated
            tmpMd = aBaseModel;

        // The view must have its model manager and base address before ReconnectToView binds the
        // controls to it.
        frm.FKeyDlgView = frm.View1;
        frm.FKeyDlgView.ModelManager = ((TAuditStorageUnit)AppStorageUnit).ModelManager;
        if (tmpMd != null)
          frm.FKeyDlgView.BaseAddress = tmpMd.GetAddress().GetAsString();
        // Must be assigned before FillDropDowns and any ratio lookup, since they cast it to reach
        // the ratio manager.
        frm.FAppStorageUnit = AppStorageUnit;
        frm.Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);
        Ifsetdefault = false;
        // ResultOValue keeps the opening base amount so that SetDefault can restore it.
        ResultOValue = Value1;
        frm.FillDropDowns();
        frm.ReconnectToView();
        // The caller's figures are written after the controls are reconnected, so these are the
        // values the transfer edits hold when the dialog opens; Value2 and Value3 are widened from
        // int.
        frm.TransferAmountFloatMvEdit.Value = Value1;
        frm.Transferred_FloatMvEdit.Value = Value;
        frm.Transferred_FloatMvEdit2.Value = Value2;
        frm.Transferred_FloatMvEdit3.Value = Value3;
        frm.SetDisabledColor();
        // The calculated figures are computed from the base amount just set.
        frm.UpdateValues();
        // A third ratio list with no text gets ratio A3's name and its year 0 key amount.
        if (String.IsNullOrEmpty(frm.Comparative_StrMvComboBox3.Value))
        {
          frm.KeyAmountFloatMvEdit3.Value = ((TAuditStorageUnit)frm.FAppStorageUnit).AuditKeyRatioManager.GetCalculatedValue(
            "A3", 0);
          frm.Comparative_StrMvComboBox3.Value = ((TAuditStorageUnit)frm.FAppStorageUnit).AuditKeyRatioManager.GetNameFromId(
            "A3");
        }
        // The stored year flag restores the radio choice; the previous-year click handler stays
        // inactive because LoadState is still set.
        if (frm.MvCheckBox6.Checked)
        {
          frm.Prev_Year_RadioButton0.Checked = true;
          ThisOrLastYear = 1;
        }
        else
          ThisOrLastYear = 0;
        LoadState = false;
        // The snapshot is taken after loading, so a cancel returns to the state the user first
        // saw; the year and result-error checkboxes are kept separately because SaveValues leaves
        // them out.
        frm.SaveValues();
        OYear = frm.MvCheckBox6.Value;
        OLimit1 = frm.totalResultError_MvCheckBox.Value;
        OLimit2 = frm.totalResultError_MvCheckBox2.Value;
        OLimit3 = frm.totalResultError_MvCheckBox3.Value;
        // ShowModal blocks until the dialog closes; only ModalResultOk counts as acceptance.
        res = frm.ShowModal();
        if (res == ModalResultOk)
        {
          Result = true;
          Value1 = frm.TransferAmountFloatMvEdit.Value;
          Value = frm.Transferred_FloatMvEdit.Value;
          // Rounding is half to even: 1234.5 becomes 1234 and 1235.5 becomes 1236.
          Value2 = (int)(checked((long)(Math.Round(frm.Transferred_FloatMvEdit2.Value))));
          Value3 = (int)(checked((long)(Math.Round(frm.Transferred_FloatMvEdit3.Value))));
        }
        else
        {
          Result = false;
          Value1 = OValue1;
          Value = OValue;
          Value2 = OValue2;
          Value3 = OValue3;
          // The controls go back to their snapshot, including the year and result-error checkboxes
          // kept above, before the form is freed.
          frm.RestoreValues(frm.View1);
          frm.MvCheckBox6.Value = OYear;
          frm.totalResultError_MvCheckBox.Value = OLimit1;
          frm.totalResultError_MvCheckBox2.Value = OLimit2;
          frm.totalResultError_MvCheckBox3.Value = OLimit3;
        }
      }
      finally
      {
        // The lists are emptied and the form freed whether ShowModal returned normally or an
        // exception left the try block.
        frm.Comparative_StrMvComboBox1.Items.Clear();
        frm.Comparative_StrMvComboBox2.Items.Clear();
        frm.Comparative_StrMvComboBox3.Items.Clear();
        frm.Comparative_StrMvComboBox4.Items.Clear();
        frm.Comparative_StrMvComboBox5.Items.Clear();
        frm.Free();
      }
      return Result;
    }
  }
}
