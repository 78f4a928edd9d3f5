/*
 * A dialog shown when a "when" selection on a step is unchecked, offering to switch to the other
 * of the two ids "w1" and "w2". ShowDlg sets the storage unit, step and unchecked id, then shows
 * the form modally. On OK it returns the chosen radio index as a TCheckWhenOption together with
 * the new id. FormShow fills the placeholders in the info label and in the first radio item with
 * the names of the unchecked and inverse selections. It then lists the unchecked selection's note,
 * period, amount, status and reference in the info box.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvAuditStepModelsUnit;
using ColorStyleUnit;
using HelpSystemUnit;
using AuditBasicUnit;

namespace ToggleActiveWhenFormUnit {

  [TUnitName("ToggleActiveWhenFormUnit")]
  public partial class TToggleActiveWhenForm : TForm {
    public TLabel InfoLabel;
    public TRadioGroup OptionsRadioGroup;
    public TButton OkButton;
    public TButton CancelButton;
    public TButton HelpButton;
    public TRichEdit InfoRichEdit;
    internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
    internal TStepMd FStepMd;
    internal string FUncheckedWhenId;
    internal string FNewWhenId;

    public TToggleActiveWhenForm(System.ComponentModel.Component AOwner) : base(AOwner) {
    }
    
    #region Body
    public void FormShow(object Sender) {
      TWhen When;
      int Idx = 0;
      // Format replaces the placeholder in the design-time caption with the name of the unchecked
      // selection.
      InfoLabel.Caption = SysUtils.Format(InfoLabel.Caption, 
                                 new object[] { TAuditStepHandler.FindWhenRef(FAppStorageUnit, FUncheckedWhenId, 1).Value });
      OptionsRadioGroup.Items.set_Strings(0,
                                          SysUtils.Format(OptionsRadioGroup.Items.get_Strings(0), 
                                                 new object[] { TAuditStepHandler.FindWhenRef(FAppStorageUnit, InverseWhenId(), 1).Value }));
      InfoRichEdit.Lines.Text = "";
      // The info box is cleared and given the disabled colour.
      InfoRichEdit.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      // NewWhenId is always the inverse id. "w1" maps to "w2", and any other value, empty
      // included, maps to "w1".
      FNewWhenId = InverseWhenId();
      // FindWhenRef sets Idx to the position of the matching selection. If none is found, the info
      // box stays empty.
      if (StepMd.FindWhenRef(FUncheckedWhenId, ref Idx)) {
        When = StepMd[Idx];
        if (SysUtils.Trim(When.Note) != "") {
          AddToInfo("Notering", When.Note);
        }
        if (SysUtils.Trim(When.PeriodNumber) != "") {
          AddToInfo("Period/antal", When.PeriodNumber);
        }
        // Unlike the other fields, the amount is not trimmed before the check.
        if (When.Amount != "") {
          AddToInfo(">Belopp/poster", When.Amount);
        }
        // A status of zero is treated as no status and is not listed. Otherwise the status text,
        // sign and date are joined with spaces.
        if (When.Status != 0) {
          AddToInfo("Status", TWhen.WhenStatusSetToStr(TWhen.fo.bmu, FAppStorageUnit, When.Status, false) + " " + 
                              When.StatusSign + " " + SysUtils.DateToStr(When.StatusDate));
        }
        if (SysUtils.Trim(When.Referens) != "") {
          AddToInfo("Referens", When.Referens);
        }
      }
    }
    public void HelpButtonClick(object Sender) {
      THelpSystem.ShowHelp("ToggleActive_DLG");
    }
    public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift) {
      // Key 112 is the F1 virtual-key code, and an empty shift state means no modifier is held, so
      // only a bare F1 opens help.
      if (Key == 112 && Shift == 0) HelpButtonClick(Sender);
    }
    #endregion Body

    #region Methods
    public static bool ShowDlg(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
                               TStepMd StepMd,
                               string UncheckedWhenId,
                               out TCheckWhenOption Option,
                               out string NewWhenId) {
      bool Result = false;
      // Both out values are set first, so a cancelled dialog returns false with a default option
      // and an empty id.
      Option = default(TCheckWhenOption);
      NewWhenId = "";
      TToggleActiveWhenForm Form = new TToggleActiveWhenForm(null);
      try
      {
        Form.FAppStorageUnit = AppStorageUnit;
        Form.StepMd = StepMd;
        Form.UncheckedWhenId = UncheckedWhenId;
        if (Form.ShowModal() == Controls.mrOk)
        {
          // ItemIndex is cast straight to the enum, so the order of the radio items must match the
          // order of the TCheckWhenOption values.
          Option = (TCheckWhenOption)Form.OptionsRadioGroup.ItemIndex;
          NewWhenId = Form.NewWhenId;
          Result = true;
        }
      }
      finally
      {
        Form.Free();
      }
      return Result;
    }
    #endregion Methods

    #region Properties
    [Browsable(false)]
    public TStepMd StepMd {
      get { return FStepMd; }
      set { FStepMd = value; }
    }
    [Browsable(false)]
    public string UncheckedWhenId {
      get { return FUncheckedWhenId; }
      set { FUncheckedWhenId = value; }
    }
    [Browsable(false)]
    public string NewWhenId {
      get { return FNewWhenId; }
    }
    #endregion Properties

    #region Privates
    /// <summary>
    /// Adds three size-8 entries: the header in bold, the value in plain text, and an empty line
    /// that separates it from the next entry.
    /// </summary>
    private void AddToInfo(string Header, string Value) {
      TAuditBasic.AddStringInRichEdit(InfoRichEdit, 8, TFontStyles.fsBold, Header);
      TAuditBasic.AddStringInRichEdit(InfoRichEdit, 8, 0, Value);
      TAuditBasic.AddStringInRichEdit(InfoRichEdit, 8, 0, "");
    }
    private string InverseWhenId() {
      if (FUncheckedWhenId == "w1")
        return "w2";
      else
        return "w1";
    }
    #endregion Privates
  }
}
