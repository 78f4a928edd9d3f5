/*
 * Edits an audit-sampling expression in a modal dialog. ShowAuditSamplingForm creates the form,
 * Init loads the expression's operator and sample figure into the controls, ShowModal runs the
 * dialog, and GetData writes the choice back only when the dialog ends with mrOk. The operator
 * combo box decides which of five overlapping parameter panels is visible. Init,
 * OperatorComboBoxChange and GetData share one fixed mapping between combo index and operator, so
 * reordering the list means changing all three. A toggled embedded-help area shows or hides the
 * help on every panel at once and resizes the form to fit.
 */
namespace AuditSamplingFormUnit
{
  using System = global::System; // the System unit class that Borland.Delphi.Units brings in would hide the namespace
  using HelpSystemUnit;
  using TaExpressionUnit;
  using TaQueryMiscellaneousRoutinesUnit.Units;
  using TransactionAnalysisTypes;
  using AuditSamplingExpressionUnit.Units;
  using Borland.Vcl;
  using Borland.Delphi;
  using Borland.Delphi.Units;
  using Borland.Vcl.Units;

  /// <summary>
  /// Apart from the controls, the form's only state is the query manager handed to Init and the
  /// embedded-help flag; everything the user enters lives in the edits and the combo box until
  /// GetData reads it.
  /// </summary>
  [Borland.Delphi.TUnitNameAttribute("AuditSamplingFormUnit")]
  public class TAuditSamplingForm : Borland.Vcl.TForm
  {
    public Borland.Vcl.TLabel AuditSamplingLabel;
    /// <summary>
    /// Its item index is the operator code used throughout the form: 0 no operator, 1
    /// MonetaryUnitSamplingPanel, 2 JEPhysicalUnitSamplingPanel, 3 NJMonetaryUnitSamplingPanel, 4
    /// LEPhysicalUnitSamplingPanel, 5 JEGPhysicalUnitSamplingPanel, an order that differs from the
    /// operator enum's.
    /// </summary>
    public Borland.Vcl.TComboBox OperatorComboBox;
    /// <summary>
    /// Init moves all five sampling panels to Left 0, Top 48, so they occupy the same spot and
    /// OperatorComboBoxChange decides which one the user sees.
    /// </summary>
    public Borland.Vcl.TPanel MonetaryUnitSamplingPanel;
    public Borland.Vcl.TLabel MUSSampleAmountIntervalLabel;
    public Borland.Vcl.TEdit MUSSampleAmountIntervalEdit;
    public Borland.Vcl.TLabel MUSCurrencyLabel;
    public Borland.Vcl.TPanel MUSEmbeddedHelpPanel;
    public Borland.Vcl.TLabel MUSHelpLabel;
    public Borland.Vcl.TPanel NJMonetaryUnitSamplingPanel;
    public Borland.Vcl.TLabel NJMUSSampleCountLabel;
    public Borland.Vcl.TEdit NJMUSSampleCountEdit;
    public Borland.Vcl.TLabel NJMUSPiecesLabel;
    public Borland.Vcl.TPanel NJMUSEmbeddedHelpPanel;
    public Borland.Vcl.TLabel NJMUSHelpLabel;
    public Borland.Vcl.TPanel LEPhysicalUnitSamplingPanel;
    public Borland.Vcl.TLabel LEPUSSampleCountLabel;
    public Borland.Vcl.TEdit LEPUSSampleCountEdit;
    public Borland.Vcl.TLabel LEPUSPiecesLabel;
    public Borland.Vcl.TPanel LEPUSEmbeddedHelpPanel;
    public Borland.Vcl.TLabel LEPUSHelpLabel;
    public Borland.Vcl.TPanel JEPhysicalUnitSamplingPanel;
    public Borland.Vcl.TLabel JEPUSSampleCountLabel;
    public Borland.Vcl.TEdit JEPUSSampleCountEdit;
    public Borland.Vcl.TLabel JEPUSPiecesLabel;
    public Borland.Vcl.TPanel JEPUSEmbeddedHelpPanel;
    public Borland.Vcl.TLabel JEPUSHelpLabel;
    public Borland.Vcl.TPanel JEGPhysicalUnitSamplingPanel;
    public Borland.Vcl.TLabel JEGPUSSampleCountLabel;
    public Borland.Vcl.TEdit JEGPUSSampleCountEdit;
    public Borland.Vcl.TLabel JEGPUSPiecesLabel;
    public Borland.Vcl.TPanel JEGPUSEmbeddedHelpPanel;
    public Borland.Vcl.TLabel JEGPUSHelpLabel;
    public Borland.Vcl.TPanel ButtonSectionPanel;
    public Borland.Vcl.TBevel ButtonSectionSeparationBevel;
    public Borland.Vcl.TBitBtn EmbeddedHelpButton;
    public Borland.Vcl.TButton ExtraEmbeddedHelpButton;
    public Borland.Vcl.TButton OKButton;
    public Borland.Vcl.TButton CancelButton;
    public Borland.Vcl.TButton HelpButton;
    public Borland.Vcl.TLabel SlaskLabel;
    public Borland.Vcl.TLabel Label7;
    public Borland.Vcl.TLabel Label8;
    public Borland.Vcl.TLabel Label9;
    public Borland.Vcl.TEdit Edit3;
    public Borland.Vcl.TRadioButton RadioButton1;
    public Borland.Vcl.TRadioButton RadioButton2;
    /// <summary>
    /// Set by Init from the caller's argument; the form keeps the reference but does not free it.
    /// </summary>
    internal TaQueryManagerUnit.TTaQueryManager FTaQueryManager;
    /// <summary>
    /// Backing field of EmbeddedHelpVisible; change it only through SetEmbeddedHelpVisible so that
    /// the help panels, the form height and the button captions stay in step.
    /// </summary>
    internal bool FEmbeddedHelpVisible;

    /// <summary>
    /// Turning off ParentBackground lets each help panel paint its own Color, which Init sets to
    /// the info-tip background, instead of taking the parent's background.
    /// </summary>
    public void FormShow(System.Object Sender)
    {
      MUSEmbeddedHelpPanel.ParentBackground = false;
      NJMUSEmbeddedHelpPanel.ParentBackground = false;
      LEPUSEmbeddedHelpPanel.ParentBackground = false;
      JEPUSEmbeddedHelpPanel.ParentBackground = false;
      JEGPUSEmbeddedHelpPanel.ParentBackground = false;
    }

    /// <summary>
    /// Virtual-key code 112 is F1 on Windows; with no Shift, Ctrl or Alt held it opens the same
    /// help topic as the Help button.
    /// </summary>
    public void FormKeyDown(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
    {
      if (Key == 112 && Shift == 
      0)
        HelpButtonClick(Sender);
    }

    /// <summary>
    /// Flips the embedded help, then moves focus to OK so the toggle button does not keep it.
    /// </summary>
    public void EmbeddedHelpButtonClick(System.Object Sender)
    {
      EmbeddedHelpVisible = !EmbeddedHelpVisible;
      OKButton.SetFocus();
    }

    /// <summary>
    /// A second trigger for the same toggle; SetEmbeddedHelpVisible keeps its single-arrow caption
    /// matching the double-arrow caption of EmbeddedHelpButton.
    /// </summary>
    public void ExtraEmbeddedHelpButtonClick(System.Object Sender)
    {
      EmbeddedHelpButtonClick(Sender);
    }

    public void HelpButtonClick(System.Object Sender)
    {
      global::HelpSystemUnit.THelpSystem.ShowHelp("Query_EditAuditSamplingExpression");
    }

    /// <summary>
    /// Shows only the panel that matches the selected index, and index 0 hides all five. For
    /// example, index 2 shows JEPhysicalUnitSamplingPanel. An index with no branch, such as -1 when
    /// nothing is selected, changes nothing and leaves the panels as they were.
    /// </summary>
    public void OperatorComboBoxChange(System.Object Sender)
    {
      if (OperatorComboBox.ItemIndex == 0)
      {
        MonetaryUnitSamplingPanel.Visible = false;
        NJMonetaryUnitSamplingPanel.Visible = false;
        LEPhysicalUnitSamplingPanel.Visible = false;
        JEPhysicalUnitSamplingPanel.Visible = false;
        JEGPhysicalUnitSamplingPanel.Visible = false;
      }
      else
      {
        if (OperatorComboBox.ItemIndex == 1)
        {
          MonetaryUnitSamplingPanel.Visible = true;
          NJMonetaryUnitSamplingPanel.Visible = false;
          LEPhysicalUnitSamplingPanel.Visible = false;
          JEPhysicalUnitSamplingPanel.Visible = false;
          JEGPhysicalUnitSamplingPanel.Visible = false;
        }
        else
        {
          if (OperatorComboBox.ItemIndex == 3)
          {
            MonetaryUnitSamplingPanel.Visible = false;
            NJMonetaryUnitSamplingPanel.Visible = true;
            LEPhysicalUnitSamplingPanel.Visible = false;
            JEPhysicalUnitSamplingPanel.Visible = false;
            JEGPhysicalUnitSamplingPanel.Visible = false;
          }
          else
          {
            if (OperatorComboBox.ItemIndex == 4)
            {
              MonetaryUnitSamplingPanel.Visible = false;
              NJMonetaryUnitSamplingPanel.Visible = false;
              LEPhysicalUnitSamplingPanel.Visible = true;
              JEPhysicalUnitSamplingPanel.Visible = false;
              JEGPhysicalUnitSamplingPanel.Visible = false;
            }
            else
            {
              if (OperatorComboBox.ItemIndex == 2)
              {
                MonetaryUnitSamplingPanel.Visible = false;
                NJMonetaryUnitSamplingPanel.Visible = false;
                LEPhysicalUnitSamplingPanel.Visible = false;
                JEPhysicalUnitSamplingPanel.Visible = true;
                JEGPhysicalUnitSamplingPanel.Visible = false;
              }
              else
              {
                if (OperatorComboBox.ItemIndex == 5)
                {
                  MonetaryUnitSamplingPanel.Visible = false;
                  NJMonetaryUnitSamplingPanel.Visible = false;
                  LEPhysicalUnitSamplingPanel.Visible = false;
                  JEPhysicalUnitSamplingPanel.Visible = false;
                  JEGPhysicalUnitSamplingPanel.Visible = true;
                }
              }
            }
          }
        }
      }
    }

    public void OKButtonClick(System.Object Sender)
    {
    }

    /// <summary>
    /// Must run before ShowModal. It picks the operator to show: the expression's own if it has
    /// content, otherwise monetary-unit sampling. A pending special create-and-edit request
    /// overrides that choice and gives focus to the matching edit. The chosen operator then sets
    /// the combo index, the stored figure goes into that operator's edit, and panel visibility and
    /// help state are set up.
    /// </summary>
    internal void Init(TaQueryManagerUnit.TTaQueryManager TaQueryManager, global::AuditSamplingExpressionUnit.TAuditSamplingExpression AExpression)
    {
      TaExpressionUnit.TOperatorInExpression AOperatorInExpression = default(TaExpressionUnit.TOperatorInExpression);
      FTaQueryManager = TaQueryManager;
      if (AExpression.ContainsSomething())
        AOperatorInExpression = AExpression.Operator;
      else
        AOperatorInExpression = global::TaExpressionUnit.TOperatorInExpression.oieMonetaryUnitSampling;
      // Every panel gets the plain button-face color and the same position; the help panels get
      // their own colors at the end of Init.
      MonetaryUnitSamplingPanel.Color = global::Borland.Vcl.TColor.Btnface;
      MonetaryUnitSamplingPanel.Left = 0;
      MonetaryUnitSamplingPanel.Top = 48;
      NJMonetaryUnitSamplingPanel.Color = global::Borland.Vcl.TColor.Btnface;
      NJMonetaryUnitSamplingPanel.Left = 0;
      NJMonetaryUnitSamplingPanel.Top = 48;
      LEPhysicalUnitSamplingPanel.Color = global::Borland.Vcl.TColor.Btnface;
      LEPhysicalUnitSamplingPanel.Left = 0;
      LEPhysicalUnitSamplingPanel.Top = 48;
      JEPhysicalUnitSamplingPanel.Color = global::Borland.Vcl.TColor.Btnface;
      JEPhysicalUnitSamplingPanel.Left = 0;
      JEPhysicalUnitSamplingPanel.Top = 48;
      JEGPhysicalUnitSamplingPanel.Color = global::Borland.Vcl.TColor.Btnface;
      JEGPhysicalUnitSamplingPanel.Left = 0;
      JEGPhysicalUnitSamplingPanel.Top = 48;
      ButtonSectionPanel.Color = global::Borland.Vcl.TColor.Btnface;
      // The monetary, LEPUS and JEPUS edits start blank; the load step further down fills in the
      // edit that belongs to the chosen operator.
      MUSSampleAmountIntervalEdit.Text = global::Borland.Vcl.Units.SysUtils.EmptyStr;
      LEPUSSampleCountEdit.Text = global::Borland.Vcl.Units.SysUtils.EmptyStr;
      JEPUSSampleCountEdit.Text = global::Borland.Vcl.Units.SysUtils.EmptyStr;
      // Only the MUS and JEPUS special kinds are handled. Any other kind except scaeqNone raises
      // through ShowAndRaiseException and stops Init.
      if (AExpression.SpecialCreateAndEditQueryThatHasNotBeenShown != global::TransactionAnalysisTypes.TSpecialCreateAndEditQuery.scaeqNone)
      {
        TransactionAnalysisTypes.TSpecialCreateAndEditQuery SpecialCreateAndEditQueryThatHasNotBeenShown = AExpression.SpecialCreateAndEditQueryThatHasNotBeenShown;
        switch (SpecialCreateAndEditQueryThatHasNotBeenShown)
        {
          case global::TransactionAnalysisTypes.TSpecialCreateAndEditQuery.scaeqMUSAuditSamplingExpressionQuery:
            AOperatorInExpression = global::TaExpressionUnit.TOperatorInExpression.oieMonetaryUnitSampling;
            // ActiveControl gives this edit focus when the form appears, so the user can type the
            // figure straight away.
            ActiveControl = MUSSampleAmountIntervalEdit;
            MUSSampleAmountIntervalEdit.SelStart = 1;
            MUSSampleAmountIntervalEdit.SelLength = MUSSampleAmountIntervalEdit.Text?.Length ?? 0;
            break;
          case global::TransactionAnalysisTypes.TSpecialCreateAndEditQuery.scaeqJEPUSAuditSamplingExpressionQuery:
            AOperatorInExpression = global::TaExpressionUnit.TOperatorInExpression.oieJEPhysicalUnitSampling;
            ActiveControl = JEPUSSampleCountEdit;
            JEPUSSampleCountEdit.SelStart = 1;
            JEPUSSampleCountEdit.SelLength = JEPUSSampleCountEdit.Text?.Length ?? 0;
            break;
          default:
            global::Borland.Delphi.Units.System.ShowAndRaiseException("Error in TAuditSamplingForm.Init. Code for this special create and edit query type is missin" +
                  "g.", "B:\\OP\\Finance\\TransactionAnalysisUI\\AuditSamplingFormUnit.pas", 232);
            break;
        }
      }

      // Turns the operator into the combo index that GetData maps back again; for example,
      // oieJEPhysicalUnitSampling becomes index 2. An operator outside these five, such as
      // oieNoExpression, selects index 0, which shows no panel.
      switch (AOperatorInExpression)
      {
        case global::TaExpressionUnit.TOperatorInExpression.oieMonetaryUnitSampling:
          OperatorComboBox.ItemIndex = 1;
          break;
        case global::TaExpressionUnit.TOperatorInExpression.oieNJMonetaryUnitSampling:
          OperatorComboBox.ItemIndex = 3;
          break;
        case global::TaExpressionUnit.TOperatorInExpression.oieLEPhysicalUnitSampling:
          OperatorComboBox.ItemIndex = 4;
          break;
        case global::TaExpressionUnit.TOperatorInExpression.oieJEPhysicalUnitSampling:
          OperatorComboBox.ItemIndex = 2;
          break;
        case global::TaExpressionUnit.TOperatorInExpression.oieJEGPhysicalUnitSampling:
          OperatorComboBox.ItemIndex = 5;
          break;
        default:
          OperatorComboBox.ItemIndex = 0;
          break;
      }

      // Only a non-empty expression fills an edit. Monetary-unit sampling stores an amount
      // interval and the other four operators store a sample count. A non-empty expression whose
      // operator has no case here raises an exception and stops Init.
      if (AExpression.ContainsSomething())
        switch (AOperatorInExpression)
        {
          case global::TaExpressionUnit.TOperatorInExpression.oieMonetaryUnitSampling:
            MUSSampleAmountIntervalEdit.Text = global::Borland.Vcl.Units.SysUtils.IntToStr(AExpression.SampleAmountInterval);
            break;
          case global::TaExpressionUnit.TOperatorInExpression.oieNJMonetaryUnitSampling:
            NJMUSSampleCountEdit.Text = global::Borland.Vcl.Units.SysUtils.IntToStr(AExpression.SampleCount);
            break;
          case global::TaExpressionUnit.TOperatorInExpression.oieLEPhysicalUnitSampling:
            LEPUSSampleCountEdit.Text = global::Borland.Vcl.Units.SysUtils.IntToStr(AExpression.SampleCount);
            break;
          case global::TaExpressionUnit.TOperatorInExpression.oieJEPhysicalUnitSampling:
            JEPUSSampleCountEdit.Text = global::Borland.Vcl.Units.SysUtils.IntToStr(AExpression.SampleCount);
            break;
          case global::TaExpressionUnit.TOperatorInExpression.oieJEGPhysicalUnitSampling:
            JEGPUSSampleCountEdit.Text = global::Borland.Vcl.Units.SysUtils.IntToStr(AExpression.SampleCount);
            break;
          default:
            global::Borland.Delphi.Units.System.ShowAndRaiseException("Error in TAuditSamplingForm.Init. Code for this audit sampling expression is missing." +
                  "", "B:\\OP\\Finance\\TransactionAnalysisUI\\AuditSamplingFormUnit.pas", 265);
            break;
        }
      // Called directly with a null sender so that panel visibility matches the index just set,
      // because setting ItemIndex in code does not raise OnChange in the VCL.
      OperatorComboBoxChange(null);
      // Starting with the help hidden also shrinks the form from its designed height by one help
      // panel plus 7, as SetEmbeddedHelpVisible does on every false.
      EmbeddedHelpVisible = false;
      // Info-tip text and background colors make the help panels look like tooltips; FormShow's
      // ParentBackground setting lets this background show.
      MUSEmbeddedHelpPanel.Font.Color = global::Borland.Vcl.TColor.Infotext;
      NJMUSEmbeddedHelpPanel.Font.Color = global::Borland.Vcl.TColor.Infotext;
      LEPUSEmbeddedHelpPanel.Font.Color = global::Borland.Vcl.TColor.Infotext;
      JEPUSEmbeddedHelpPanel.Font.Color = global::Borland.Vcl.TColor.Infotext;
      JEGPUSEmbeddedHelpPanel.Font.Color = global::Borland.Vcl.TColor.Infotext;
      MUSEmbeddedHelpPanel.Color = global::Borland.Vcl.TColor.Infobk;
      NJMUSEmbeddedHelpPanel.Color = global::Borland.Vcl.TColor.Infobk;
      LEPUSEmbeddedHelpPanel.Color = global::Borland.Vcl.TColor.Infobk;
      JEPUSEmbeddedHelpPanel.Color = global::Borland.Vcl.TColor.Infobk;
      JEGPUSEmbeddedHelpPanel.Color = global::Borland.Vcl.TColor.Infobk;
    }

    /// <summary>
    /// Copies the dialog back into AExpression; ShowAuditSamplingForm calls it only after mrOk. The
    /// operator comes from the combo index with the same mapping Init uses, and any other index
    /// sets oieNoExpression. Both figures are zeroed first, so the expression keeps only the figure
    /// that belongs to the chosen operator and zero for the other.
    /// </summary>
    internal void GetData(global::AuditSamplingExpressionUnit.TAuditSamplingExpression AExpression)
    {
      switch (OperatorComboBox.ItemIndex)
      {
        case 1:
          AExpression.Operator = global::TaExpressionUnit.TOperatorInExpression.oieMonetaryUnitSampling;
          break;
        case 3:
          AExpression.Operator = global::TaExpressionUnit.TOperatorInExpression.oieNJMonetaryUnitSampling;
          break;
        case 4:
          AExpression.Operator = global::TaExpressionUnit.TOperatorInExpression.oieLEPhysicalUnitSampling;
          break;
        case 2:
          AExpression.Operator = global::TaExpressionUnit.TOperatorInExpression.oieJEPhysicalUnitSampling;
          break;
        case 5:
          AExpression.Operator = global::TaExpressionUnit.TOperatorInExpression.oieJEGPhysicalUnitSampling;
          break;
        case 0:
        default:
          AExpression.Operator = global::TaExpressionUnit.TOperatorInExpression.oieNoExpression;
          break;
      }

      AExpression.SampleAmountInterval = 0;
      AExpression.SampleCount = 0;
      // Each edit is trimmed and its thousand separators are removed before StrToInt. StrToInt
      // raises on text that is not a whole number, such as an empty edit, so this step can fail
      // after the user has pressed OK.
      switch (OperatorComboBox.ItemIndex)
      {
        case 1:
          AExpression.SampleAmountInterval = global::Borland.Vcl.Units.SysUtils.StrToInt(global::TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.DeleteThousandSeparators(global::Borland.Vcl.Units.SysUtils.Trim(MUSSampleAmountIntervalEdit.Text)));
          break;
        case 3:
          AExpression.SampleCount = global::Borland.Vcl.Units.SysUtils.StrToInt(global::TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.DeleteThousandSeparators(global::Borland.Vcl.Units.SysUtils.Trim(NJMUSSampleCountEdit.Text)));
          break;
        case 4:
          AExpression.SampleCount = global::Borland.Vcl.Units.SysUtils.StrToInt(global::TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.DeleteThousandSeparators(global::Borland.Vcl.Units.SysUtils.Trim(LEPUSSampleCountEdit.Text)));
          break;
        case 2:
          AExpression.SampleCount = global::Borland.Vcl.Units.SysUtils.StrToInt(global::TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.DeleteThousandSeparators(global::Borland.Vcl.Units.SysUtils.Trim(JEPUSSampleCountEdit.Text)));
          break;
        case 5:
          AExpression.SampleCount = global::Borland.Vcl.Units.SysUtils.StrToInt(global::TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.DeleteThousandSeparators(global::Borland.Vcl.Units.SysUtils.Trim(JEGPUSSampleCountEdit.Text)));
          break;
      }

    }

    /// <summary>
    /// Every call adds or removes one help panel height plus 7 pixels, even when the flag already
    /// has that value. The form height therefore stays right only while calls alternate between
    /// true and false. The height of MUSEmbeddedHelpPanel stands in for all five help panels.
    /// </summary>
    internal void SetEmbeddedHelpVisible(bool AValue)
    {
      FEmbeddedHelpVisible = AValue;
      if (FEmbeddedHelpVisible)
      {
        MUSEmbeddedHelpPanel.Visible = true;
        NJMUSEmbeddedHelpPanel.Visible = true;
        LEPUSEmbeddedHelpPanel.Visible = true;
        JEPUSEmbeddedHelpPanel.Visible = true;
        JEGPUSEmbeddedHelpPanel.Visible = true;
        Height += MUSEmbeddedHelpPanel.Height + 7;
        // The & makes the next character an Alt accelerator; the arrows point the way the next
        // click will move the help.
        EmbeddedHelpButton.Caption = "&<<";
        ExtraEmbeddedHelpButton.Caption = "&>";
        // If the taller form would run past the bottom of the work area, it is centered
        // vertically, or pinned to the top of the work area when it is taller than the area.
        // Example: work area top 0 and height 800, form Top 400 and new Height 500 gives 900 >
        // 800, so Top becomes 0 + (800 - 500) / 2 = 150.
        if (Top + Height > global::Borland.Vcl.Units.Forms.Screen.WorkAreaRect.Bottom)
        {
          if (Height < global::Borland.Vcl.Units.Forms.Screen.WorkAreaHeight)
            Top = global::Borland.Vcl.Units.Forms.Screen.WorkAreaTop + (global::Borland.Vcl.Units.Forms.Screen.WorkAreaHeight - Height) / 2;
          else
            Top = global::Borland.Vcl.Units.Forms.Screen.WorkAreaTop;
        }
      }
      else
      {
        MUSEmbeddedHelpPanel.Visible = false;
        NJMUSEmbeddedHelpPanel.Visible = false;
        LEPUSEmbeddedHelpPanel.Visible = false;
        JEPUSEmbeddedHelpPanel.Visible = false;
        JEGPUSEmbeddedHelpPanel.Visible = false;
        Height -= MUSEmbeddedHelpPanel.Height + 7;
        EmbeddedHelpButton.Caption = "&>>";
        ExtraEmbeddedHelpButton.Caption = "&<";
      }

    }

    /// <summary>
    /// Reading returns the flag. Writing goes through SetEmbeddedHelpVisible, so each assignment
    /// also resizes the form.
    /// </summary>
    internal bool EmbeddedHelpVisible
    {
      get
      {
        return FEmbeddedHelpVisible;
      }

      set
      {
        SetEmbeddedHelpVisible(value);
      }

    }

    /// <summary>
    /// Creates an unowned form, fills it, runs it modally and copies the input back into
    /// AExpression only on mrOk. Any special create-and-edit marker on the expression is cleared
    /// after the dialog closes, whichever button closed it. The finally block frees the form even
    /// when Init, ShowModal or GetData raises. Returns the raw modal result.
    /// </summary>
    public static int ShowAuditSamplingForm(TaQueryManagerUnit.TTaQueryManager TaQueryManager, global::AuditSamplingExpressionUnit.TAuditSamplingExpression AExpression)
    {
      int Result = 0;
      global::AuditSamplingFormUnit.TAuditSamplingForm AuditSamplingForm = new global::AuditSamplingFormUnit.TAuditSamplingForm(null);
      try
      {
        AuditSamplingForm.Init(TaQueryManager, AExpression);
        Result = AuditSamplingForm.ShowModal();
        if (Result == global::Borland.Vcl.Units.Controls.mrOk)
          AuditSamplingForm.GetData(AExpression);
        if (AExpression.IsSpecialCreateAndEditQueryExpression())
          AExpression.ClearSpecialCreateAndEditQueryExpression();
      }

      finally
      {
        AuditSamplingForm.Free();
      }

      return Result;
    }

    /// <summary>
    /// Runs the static constructor of the unit class before the form is used, so unit-level
    /// initialization has already happened.
    /// </summary>
    static TAuditSamplingForm()
    {
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditSamplingFormUnit.Units.AuditSamplingFormUnit).TypeHandle);
    }

    /// <summary>
    /// Owner constructor; ShowAuditSamplingForm passes null, so the form has no owner and that
    /// method frees it itself.
    /// </summary>
    public TAuditSamplingForm(System.ComponentModel.Component AOwner) : 
            base(AOwner)
    {
    }

    /// <summary>
    /// Stands for Delphi's CreateNew constructor; it passes its arguments unchanged to the base
    /// form.
    /// </summary>
    [Borland.Delphi.TIdentifierAttribute("CreateNew")]
    public TAuditSamplingForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : 
            base(AOwner, Dummy, CreateMode)
    {
    }

  }

}
