/*
 * Shows a review-accounts checklist grid bound to the "checklist" model, with memos and checkboxes
 * around it. InitGui stores the storage unit and form data, wires the model manager and creates
 * the top panel frame, then calls Init to set the view's base address and size the top panel.
 * Other handlers use FFormData and FAppStorageUnit, so they depend on InitGui having run first.
 * Grid rows whose "menu" cell is true act as section headers: they are drawn bold on a button-face
 * background and cannot be selected. One button rebuilds the checklist from a template file, and a
 * link label appends stored text to the conclusion memo.
 */
namespace MvReviewAccountsViewUnit {
  [Borland.Delphi.TUnitNameAttribute("MvReviewAccountsViewUnit")]
  public partial class TMvReviewAccountsFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui {
    public Borland.Vcl.TScrollBox BottomScrollBox;
    public Borland.Vcl.TPanel ChecklistMvEndless_Panel;
    public Borland.Vcl.TSpeedButton UpdateQuestionsSpeedButton;
    public MvEndlessControlUnit.TMvEndless ReviewAccountsMvEndless;
    public MvModelViewControlsUnit.TMvCheckBox YesMvCheckBox;
    public MvModelViewControlsUnit.TMvCheckBox NoMvCheckBox;
    public MvModelViewControlsUnit.TMvMemo Note_MvMemo;
    public MvModelViewControlsUnit.TMvMemo Caption_MvMemo;
    public Borland.Vcl.TPanel Note_Panel;
    public Borland.Vcl.TShape Shape1;
    public MvModelViewControlsUnit.TMvLabel MvLabel4;
    public MvModelViewControlsUnit.TMvMemo MvMemo2;
    public Borland.Vcl.TPanel Conclusion_Panel;
    public Borland.Vcl.TShape Shape2;
    public MvModelViewControlsUnit.TMvLabel MvLabel2;
    public MvModelViewControlsUnit.TMvLinkLabel GetPrevYearMvLinkLabel;
    public MvModelViewControlsUnit.TMvMemo MvMemo1;
    public MvModelViewControlsUnit.TMvCheckBox Print_Description_to_PM_MvCheckBox;
    public MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;
    public Borland.Vcl.TPopupMenu Checklist_PopupMenu;
    public Borland.Vcl.TMenuItem Restoreallquestions1;
    public Borland.Vcl.TPanel MainTopPanel;
    public MvViewUnit.TView ReviewAccountsModelView;
    public MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox;
    /// <summary>
    /// Both set only in InitGui and null before it.
    /// </summary>
    internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
    internal MvReviewAccountsUnit.TMvReviewAccountsModel FFormData;
    internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
    public void GetPrevYearMvLinkLabelClick(System.Object Sender) {
      GetLastYearMemoText(MvMemo1, "conclusion-last-year");
    }

    public void UpdateQuestionsSpeedButtonClick(System.Object Sender) {
      var grid = default(MvModelUnit.TGridMd);
      // Only a Yes answer proceeds. Any other result leaves the checklist untouched.
      if (AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg("Är du säker på att du vill uppdatera till senaste version av checklistan samt ta bort alla bockar och noteringar?", Borland.Vcl.TMsgDlgType.mtInformation, new Borland.Vcl.TMsgDlgBtn[]{Borland.Vcl.TMsgDlgBtn.mbYes, Borland.Vcl.TMsgDlgBtn.mbNo}, 0) == Borland.Vcl.TModalResult.mrYes) {
        grid = ((MvModelUnit.TGridMd)(ReviewAccountsModelView.GetModel("checklist")));
        // If the model is missing, deletion is skipped but the template is still loaded.
        if (grid != null) {
          grid.DeleteAllRows();
        }
        
        // The file name is the "caption-label" value plus ".xcl", so a caption "X" loads "X.xcl".
        // The metaclass passed comes from FFormData's runtime type.
        MvReviewAccountsUnit.TMvReviewAccountsModel.LoadTemplateFile(Borland.Delphi.Units.System.GetMetaFromObject(FFormData) as MvReviewAccountsUnit.TMvReviewAccountsModel.th, MvUtilsUnit.TMvUtil.GetStrModelValue(FFormData, "caption-label") + ".xcl", FFormData);
        MvMemo2.SetFocus();
      }
      
    }

    /// <summary>
    /// Returns false when it has painted the cell itself, or true to let the grid draw it. Row 0 is
    /// never treated as a header.
    /// </summary>
    public bool ReviewAccountsMvEndlessSpecialDrawCellEvent(System.Object Sender, int ACol, int ARow, Borland.Vcl.TRect ARect, Borland.Vcl.TGridDrawState AState) {
      Borland.Vcl.TCanvas gridCanvas = null;
      var res = true;
      if ((ARow > 0) && MvUtilsUnit.TMvUtil.GetGridCellBoolValue(((MvModelUnit.TGridMd)(ReviewAccountsModelView.GetModel("checklist"))), "menu", ARow)) {
        gridCanvas = ((MvEndlessControlUnit.TMvEndless)(Sender)).Canvas;
        // The brush colour is restored after painting so that later cells do not inherit the
        // header background.
        var prevBrushColor = gridCanvas.Brush.Color;
        gridCanvas.Brush.Color = Borland.Vcl.TColor.clBtnFace;
        if (ACol == 0) {
          var textHeight = default(int);
          var caption = "";
          caption = MvUtilsUnit.TMvUtil.GetGridCellStrValue(((MvModelUnit.TGridMd)(ReviewAccountsModelView.GetModel("checklist"))), "caption", ARow);
          gridCanvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
          // Centres the caption vertically. For example, a row height of 24 and a text height of
          // 14 give an offset of (24-14)/2 = 5.
          textHeight = (ReviewAccountsMvEndless.DefaultRowHeight - gridCanvas.TextHeight(caption)) / 2;
          gridCanvas.TextRect(ARect, ARect.Left + 3, ARect.Top + textHeight, caption);
          // Resets the font to the empty style set so that text drawn after a header is not bold.
          gridCanvas.Font.Style = default(Borland.Vcl.TFontStyles);
        } else {
          gridCanvas.FillRect(ARect);
        }
        
        gridCanvas.Brush.Color = prevBrushColor;
        res = false;
      }
      
      // Runs for every column-0 cell, headers included. For non-header cells the grid then draws
      // with this disabled colour.
      if (ACol == 0) {
        ((MvEndlessControlUnit.TMvEndless)(Sender)).Canvas.Brush.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
      }
      
      return res;
    }

    public void ReviewAccountsMvEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect) {
      // Uses the same "menu" test as the drawing handler, so header rows are never selectable. Row
      // 0 is not blocked here.
      if ((ARow > 0) && MvUtilsUnit.TMvUtil.GetGridCellBoolValue(((MvModelUnit.TGridMd)(ReviewAccountsModelView.GetModel("checklist"))), "menu", ARow)) {
        CanSelect = false;
      } else {
        CanSelect = true;
      }
      
    }

    internal void Init() {
      InitVisual();
      // The base address is set before the top panel is handed the view's root model below.
      ReviewAccountsModelView.BaseAddress = FFormData.GetReviewAccountsModel().GetAddress().GetAsString();
      ReviewAccountsMvEndless.Row = 1;
      // The top panel's Init returns the height that the host panel needs.
      MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, ReviewAccountsModelView.GetModel(""), true);
      TopPanel_Frame.Align = Borland.Vcl.TAlign.alClient;
    }

    internal void InitVisual() {
      MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
      BottomScrollBox.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
      MvMemo1.Color = ColorStyleUnit.TColorStyle.GetMemoColor(ColorStyleUnit.TColorStyle.hg.bom);
      ColorStyleUnit.TColorStyle.InitEndless(ColorStyleUnit.TColorStyle.hg.bom, ReviewAccountsMvEndless);
    }

    public void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd) {
      FAppStorageUnit = AppStorageUnit;
      FFormData = ((MvReviewAccountsUnit.TMvReviewAccounts_Model)(AuditFormMd));
      ReviewAccountsModelView.ModelManager = ((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).ModelManager;
      // The frame owns the top panel, which starts at MainTopPanel's bounds until Init sets it to
      // fill the client area.
      TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this);
      TopPanel_Frame.BoundsRect = MainTopPanel.BoundsRect;
      TopPanel_Frame.Parent = MainTopPanel;
      TopPanel_Frame.Visible = true;
      Init();
      CompDataUnit.TCompData.SetCbCaption(Print_Description_to_PM_MvCheckBox, AddToLetterMvCheckBox, AddToModifiedMvCheckBox);
      AddToModifiedMvCheckBox.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
    }

    public void DoneGui() {
    }

    public string GetHelpId() {
      var res = "";
      // A country-specific help id takes precedence; the constant id is used only when no
      // country-specific id is found.
      if (((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).CountrySpecific.GetFormHelpId(FFormData, ClassName(), 0, out res)) {
        return res;
      } else {
        return "ReviewAccounts_MONITOR";
      }
      
    }

    /// <summary>
    /// Nothing changes if the model or address is not found or the stored value is empty. Otherwise
    /// the memo is focused and the text is merged in via AddTextToMemoText.
    /// </summary>
    public void GetLastYearMemoText(MvModelViewControlsUnit.TMvMemo aMemo, string aAddress) {
      var md = default(MvModelUnit.TMd);
      var txt = "";
      // Loads a separate model at "/root/years[1]/" for this form's Id, not the model bound to the
      // view.
      md = MvReviewAccountsUnit.TMvReviewAccountsModel.GetReviewAccountsModel(MvReviewAccountsUnit.TMvReviewAccountsModel.th.caf, FAppStorageUnit, "/root/years[1]/", FFormData.Id);
      if (md != null) {
        md = md.GetModelWithAddress(aAddress);
        if (md != null) {
          // The cast assumes the model found at the address is a string model.
          txt = ((MvModelUnit.TStrMd)(md)).Value;
        } else {
          txt = "";
        }
        
        if (txt != "") {
          aMemo.SetFocus();
          aMemo.Text = AuditBasicUnit.TAuditBasic.AddTextToMemoText(aMemo.Text, txt);
        }
        
      }
      
    }

    public TMvReviewAccountsFrame(System.ComponentModel.Component AOwner) : base(AOwner) {
    }

  }

}
