/*
 * Drives the planning view where each post of the audit gets a materiality, an inherent and a
 * control risk, a substantive testing choice and a memo, with side panels for account claims,
 * inherent risks, what-can-go-wrong items and routine text. The post grid is not bound to the
 * stored data directly. CreateTemporaryPostModels builds an in-memory grid model whose virtual
 * columns read and write the TPostMd kept in each row's VirtualData, and CreateTemporaryPostLines
 * fills one row per post that passes the filters. Selecting a post row rebuilds the three side
 * grids through UpdateAccountClaimList, UpdateInherentRisk and UpdateWcgw; each grid has its own
 * lazily created manager and view. The risk guide button applies bulk materiality, testing and
 * risk rules over all posts, using balance sums collected first, and InitGui must run before any
 * handler because it sets the storage unit and builds and fills the post model.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Xsl;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;

namespace MvPlanning_EvaluationOfMaterialityAndRisk_ViewUnit
{
  using AccountUnit;
  using AccountRowModelCollectUnit;
  using AuditAppUnit;
  using AuditFormMdUnit;
  using AuditMvViewUnit;
  using AuditStorageUnit;
  using BaseAppStorageUnit;
  using Borland.Vcl.Units;
  using ColorStyleUnit;
  using CompDataUnit;
  using ControlUtilsUnit;
  using CountrySpecificBaseUnit;
  using MvAuditStepModelsUnit;
  using CYVEVIAMessagesUnit;
  using MvCompanyDescriptionUnit;
  using MvDocumentationGuideUnit;
  using MvModelUnit;
  using MvPlanningUnit;
  using MvRoutineDescriptionUnit;
  using MvViewUnit;
  using MvWorkPaperUnit;
  using ReTypes;
  using ReUtilsUnit;
  using SruRowAttributeUnit;
  using RiskFrameUnit;
  using RiskGuideFormUnit;
  using MvEndlessControlUnit;
  using MvRichEditFormUnit;
  using MvModelViewControlsUnit;
  using TopPanelFrameUnit;
  using ScaleUtilsUnit;
  using HelpSystemUnit;
  using AuditAppRes;

  [TUnitNameAttribute("MvPlanning_EvaluationOfMaterialityAndRisk_ViewUnit")]
  public partial class TEvaluationOfMaterialityAndRiskFrame : TFrame, IAuditViewGui, ILockView
  {
    #region Event handlers

    /// <summary>
    /// Opens a modal rich-text editor form by passing this rich edit control to
    /// TMvRichEditForm.CreateModal.
    /// </summary>
    public void InternalControlRichEditDblClick(System.Object Sender)
    {
      TMvRichEditForm.CreateModal(TMvRichEditForm.MetaTMvRichEditForm.Instance, InternalControlRichEdit);
    }

    public void RestoreCalculationClick(System.Object Sender)
    {
      // Works on the post on the grid's current row. GetPostFromRow returns null for a header row
      // or an unknown row, and then nothing happens, not even a repaint.
      TPostMd P = GetPostFromRow(PostMvEndless.Row);
      if (P != null)
      {
        // Only the two risk columns respond: column 5 holds the inherent risk lock and column 6
        // the control risk lock, matching the colouring rules in
        // PostMvEndlessSpecialDrawCellEvent. Clearing a flag changes how the draw event colours
        // that cell. Any other column leaves both flags alone but still repaints.
        if (PostMvEndless.Col == 5)
          P.LockInherentRisk = false;
        else
          if (PostMvEndless.Col == 6)
            P.LockControlRisk = false;
        // Repaints the grid so the cell colour follows the cleared lock, then sends an oeChanged
        // message to both post-level risk combo boxes, addressed under FPostView's base address,
        // so they reread their value.
        PostMvEndless.Invalidate();
        InherentRiskStrMvComboBox.ModelChanged(new TObserverMessage(TObserverEvent.oeChanged, new TAddress(FPostView.BaseAddress, InherentRiskStrMvComboBox.Address, TAddress.TAddressSetRef.Any), ""));
        ControlRiskStrMvComboBox.ModelChanged(new TObserverMessage(TObserverEvent.oeChanged, new TAddress(FPostView.BaseAddress, ControlRiskStrMvComboBox.Address, TAddress.TAddressSetRef.Any), ""));
      }
    }

    /// <summary>
    /// Custom cell painter for the post grid that only changes the brush colour and always returns
    /// true. Columns 4 and 7 are always painted disabled. For the inherent risk column 5 and the
    /// control risk column 6, the tests run in order: disabled when the high-materiality-only
    /// option is on and the post is not mtHigh, or when the row has no post; else the
    /// GetCalculationLockedColor colour when the lock flag is false and a risk above blank is set;
    /// else, with the lock flag true, a colour derived from the current brush. An unlocked blank
    /// risk keeps the default brush.
    /// </summary>
    public bool PostMvEndlessSpecialDrawCellEvent(System.Object Sender, int ACol, int ARow, TRect ARect, TGridDrawState AState)
    {
      TPostMd PostMd;
      bool result = true;
      // Null for fixed rows and rows outside the model, which is why each risk branch checks
      // PostMd before reading it.
      PostMd = GetPostFromRow(ARow);
      if ((ACol == 4) || (ACol == 7))
        (Sender as TMvEndless).Canvas.Brush.Color = TColorStyle.GetDisabledColor(TColorStyle.MetaTColorStyle.Instance);
      else
        if (ACol == 5)
        {
          if ((PostMd != null) && SetOnlyRisksOnPostWithHighMaterialityMvCheckBox.Value && (PostMd.Materiality != TMateriality.mtHigh))
            (Sender as TMvEndless).Canvas.Brush.Color = TColorStyle.GetDisabledColor(TColorStyle.MetaTColorStyle.Instance);
          else
            if (PostMd == null)
              (Sender as TMvEndless).Canvas.Brush.Color = TColorStyle.GetDisabledColor(TColorStyle.MetaTColorStyle.Instance);
            else
              if (!PostMd.LockInherentRisk && (PostMd.InherentRisk > TInherentRisk.irBlank))
                (Sender as TMvEndless).Canvas.Brush.Color = TColorStyle.GetCalculationLockedColor(TColorStyle.MetaTColorStyle.Instance);
              else
                if (PostMd.LockInherentRisk)
                  (Sender as TMvEndless).Canvas.Brush.Color = TColorStyle.GetCalculationColor(TColorStyle.MetaTColorStyle.Instance, (Sender as TMvEndless).Canvas.Brush.Color);
        }
        else
          if (ACol == 6)
            if ((PostMd != null) && SetOnlyRisksOnPostWithHighMaterialityMvCheckBox.Value && (PostMd.Materiality != TMateriality.mtHigh))
              (Sender as TMvEndless).Canvas.Brush.Color = TColorStyle.GetDisabledColor(TColorStyle.MetaTColorStyle.Instance);
            else
              if (PostMd == null)
                (Sender as TMvEndless).Canvas.Brush.Color = TColorStyle.GetDisabledColor(TColorStyle.MetaTColorStyle.Instance);
              else
                if (!PostMd.LockControlRisk && (PostMd.ControlRisk > TControlRisk.crBlank))
                  (Sender as TMvEndless).Canvas.Brush.Color = TColorStyle.GetCalculationLockedColor(TColorStyle.MetaTColorStyle.Instance);
                else
                  if (PostMd.LockControlRisk)
                    (Sender as TMvEndless).Canvas.Brush.Color = TColorStyle.GetCalculationColor(TColorStyle.MetaTColorStyle.Instance, (Sender as TMvEndless).Canvas.Brush.Color);
      return result;
    }

    /// <summary>
    /// Repaints the post grid after a control risk is chosen for an account claim. No model value
    /// is touched here.
    /// </summary>
    public void ControlRiskOnAccountingClaimStrMvComboBoxChange(System.Object Sender)
    {
      PostMvEndless.Invalidate();
    }

    /// <summary>
    /// Same as the control risk handler, for the inherent risk combo: only the post grid is
    /// redrawn.
    /// </summary>
    public void InherentRiskOnAccountingClaimStrMvComboBoxChange(System.Object Sender)
    {
      PostMvEndless.Invalidate();
    }

    /// <summary>
    /// Runs when a post grid cell is selected. SelectStartRow and
    /// SetOnlyRisksOnPostWithHighMaterialityMvCheckBoxClick also call it directly to refresh the
    /// dependent controls. It resolves the post, records it as the last visited post, and enables
    /// the editors from three checks: whether the post has risks, whether it has account-claim
    /// risks, and OkToSetRisk. The side panels are rebuilt only when the selection moves to another
    /// row or column 0 is chosen.
    /// </summary>
    public void PostMvEndlessSelectCell(System.Object Sender, int ACol, int ARow, ref bool CanSelect)
    {
      int ActivePostRow = 0;
      bool isEssential = false;
      TPostMd PostMd;
      bool substantivTestingEnabled = false;
      String PostId;
      bool PostWithSRisk = false;

      // Converts the grid row to a 1-based model index. With one fixed row, grid row 1 maps to
      // post[1] and row 4 to post[4]; GetStartRow does the reverse mapping.
      ActivePostRow = ARow - PostMvEndless.FixedRows + 1;
      // The row must exist in the temporary grid model. A null FPostManager means InitGui has not
      // built the model yet, and then the handler does nothing.
      if ((FPostManager != null) && ((FPostManager.Model as TGridMd).RowCount() >= ActivePostRow))
      {
        // The post id is read from the post column of the temporary grid, so it follows the row
        // order and filtering of CreateTemporaryPostLines.
        PostId = ((FPostView.GetModel("/posts/post[" + SysUtils.IntToStr(ActivePostRow) + "]") as TStrMd)).Value;
        PostMd = TAuditStepHandler.FindAuditPostModel(FAppStorageUnit, PostId, 1);
        // Stored on the active storage unit so SelectStartRow can return to this post whenever the
        // rows are rebuilt.
        AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LastVisitedPost = PostId;
        isEssential = TPostHandler.PostHasRisks(FAppStorageUnit, PostId);
        substantivTestingEnabled = TPostHandler.PostHasRisksOnAccountClaim(FAppStorageUnit, PostId);
        // Materiality can be edited for any post with risks. The two risk combos also need
        // OkToSetRisk, which blocks posts whose materiality is not above mtLow when only
        // high-materiality posts may carry risks.
        MaterialityStrMvComboBox.Enabled = isEssential;
        InherentRiskStrMvComboBox.Enabled = isEssential && OkToSetRisk(PostMd);
        ControlRiskStrMvComboBox.Enabled = isEssential && OkToSetRisk(PostMd);
        SubstantiveTestingStrMvComboBox.Enabled = substantivTestingEnabled;
        // Because && binds tighter than ||, this reads as: a different row, or column 0 with a
        // valid post index. The column 0 case lets direct calls, which have already set Row, force
        // a refresh of the current row.
        if ((PostMvEndless.Row != ARow) || (ACol == 0) && (ActivePostRow >= 1))
        {
          // Binds the memo to the memo column of the same row in the temporary model. That
          // column's virtual handlers read and write the post's EvaluationText.
          PostMvMemo.Address = "/posts/post-memo[" + SysUtils.IntToStr(ActivePostRow) + "]";
          (TMvRoutineDescriptionModel.GetRoutineDescriptionObservations(TMvRoutineDescriptionModel.MetaTMvRoutineDescriptionModel.Instance, FAppStorageUnit, PostId)).FillControl(InternalControlRichEdit, 8, true);
          (TMvRoutineDescriptionModel.GetRoutineDescriptionWCGW(TMvRoutineDescriptionModel.MetaTMvRoutineDescriptionModel.Instance, FAppStorageUnit, ref PostWithSRisk, PostId)).FillControl(WhatCanGoWrongRichEdit, 8, true);
          // PostWithSRisk, set through the ref argument of the WCGW call above, decides in
          // UpdateWcgw whether the what-can-go-wrong rows show their text or stay blank.
          UpdateAccountClaimList(PostId);
          UpdateInherentRisk(PostId);
          UpdateWcgw(PostId, PostWithSRisk);
        }
      }
    }

    /// <summary>
    /// Rebinds the account-claim memo to the selected claim row. ARow is used directly as the
    /// 1-based index into the memo column, and row 0 is skipped.
    /// </summary>
    public void AccountClaimMvEndlessSelectCell(System.Object Sender, int ACol, int ARow, ref bool CanSelect)
    {
      if ((AccountClaimMvEndless.Row != ARow) || (ACol == 0))
        if (ARow > 0)
          AccountClaimMvMemo.Address = "/account-claims/memo[" + SysUtils.IntToStr(ARow) + "]";
    }

    /// <summary>
    /// Rebuilds the post rows first; that step reads the check box itself. The new setting is then
    /// stored both in the unit-level variable and on the planning model.
    /// </summary>
    public void HideRowsWithoutBalanceCheckBoxClick(System.Object Sender)
    {
      CreateTemporaryPostLines();
      Units.MvPlanning_EvaluationOfMaterialityAndRisk_ViewUnit.HideRowsWithoutBalance = HideRowsWithoutBalanceMvCheckBox.Checked;
      (FFormData as TMvEvalOfMaterialityAndRiskPlanningModel).HideRowsWithoutBalance = HideRowsWithoutBalanceMvCheckBox.Checked;
    }

    /// <summary>
    /// Both link labels open a help topic by its fixed id through THelpSystem.
    /// </summary>
    public void CnvMsgMvLinkLabelClick(System.Object Sender)
    {
      THelpSystem.ShowHelp("BedomningVasRisk");
    }

    public void MvLinkLabel1Click(System.Object Sender)
    {
      THelpSystem.ShowHelp("Rakenskapspastaenden");
    }

    /// <summary>
    /// Maps a grid row to its post model using the same row-to-index rule as
    /// PostMvEndlessSelectCell. Returns null for rows before the first data row, for rows past the
    /// model's row count, or when FPostManager is not built. The model is looked up by id in
    /// storage, so callers edit the stored post object.
    /// </summary>
    public TPostMd GetPostFromRow(int Row)
    {
      TPostMd PostMd = null;

      Row = Row - PostMvEndless.FixedRows + 1;
      if ((Row >= 1) && (FPostManager != null) && ((FPostManager.Model as TGridMd).RowCount() >= Row))
      {
        String PostId = ((FPostView.GetModel("/posts/post[" + SysUtils.IntToStr(Row) + "]") as TStrMd)).Value;
        PostMd = TAuditStepHandler.FindAuditPostModel(FAppStorageUnit, PostId, 1);
      }
      return PostMd;
    }

    /// <summary>
    /// Rebuilds the rows under the current filters and stores the choice, like the hide-rows
    /// handler. Button1Click calls it with null to rebuild the grid after the risk guide has run.
    /// </summary>
    public void ShowOnlyEssentialPostsCheckBoxClick(System.Object Sender)
    {
      CreateTemporaryPostLines();
      Units.MvPlanning_EvaluationOfMaterialityAndRisk_ViewUnit.ShowEssentialPost = ShowOnlyEssentialPostsMvCheckBox.Checked;
      (FFormData as TMvEvalOfMaterialityAndRiskPlanningModel).ShowOnlyEssentialPosts = ShowOnlyEssentialPostsMvCheckBox.Checked;
    }

    /// <summary>
    /// Runs the risk guide. The dialog fills Options, and only on a positive result are the chosen
    /// bulk updates applied to the posts. The steps run in a fixed order because later ones read
    /// what earlier ones wrote. Materiality is set from the balance limit first. Substantive
    /// testing is then chosen by the new materiality. The risk updates can depend on materiality
    /// when the high-materiality-only option is on.
    /// </summary>
    public void Button1Click(System.Object Sender)
    {
      TPostsMaterialityEvaluation PostsMaterialityEval;
      TRiskGuideOptions Options = default(TRiskGuideOptions);

      if (TRiskGuideForm.ShowDlg(null, FAppStorageUnit, ref Options))
      {
        // The struct holds only two references, so passing it by value to the helpers still shares
        // these lists.
        PostsMaterialityEval.ClosingBalanceSumList = new TStringList();
        PostsMaterialityEval.OpeningBalanceSumList = new TStringList();
        try
        {
          // Collects the rounded absolute balances of every post once, so every following step
          // compares against the same numbers.
          FillBalanceSumList(PostsMaterialityEval);

          if (Options.UpdateAllPostAboveLimit)
            UpdateAllPostAboveLimit(PostsMaterialityEval, Options.UpdateFromOpeningBalances);
          if (Options.UpdateAllPostBelowLimit)
            UpdateAllPostBelowLimit(PostsMaterialityEval, Options.UpdateFromOpeningBalances);
          if (Options.UpdateSubstantiveTestingOnLowMateriality)
            UpdateSubstantiveTestingOnLowMateriality();
          if (Options.UpdateSubstantiveTestingOnMediumMateriality)
            UpdateSubstantiveTestingOnMateriality(TMateriality.mtMedium, Options.SubstantiveTestingValueOnMediumMateriality);
          if (Options.UpdateSubstantiveTestingOnHighMateriality)
            UpdateSubstantiveTestingOnMateriality(TMateriality.mtHigh, Options.SubstantiveTestingValueOnHighMateriality);
          if (Options.UpdateInherentRisk)
            UpdateInherentRisks(PostsMaterialityEval, Options.UpdateIrValue);
          if (Options.UpdateControlRisk)
            UpdateControlRisks(PostsMaterialityEval, Options.UpdateControlValue);
        }
        finally
        {
          // Freed in finally so the lists are released even when an update step throws.
          PostsMaterialityEval.OpeningBalanceSumList.Free();
          PostsMaterialityEval.ClosingBalanceSumList.Free();
        }
        // Rebuilds the post rows, since new materiality values can change which rows the filters
        // show, then repaints the grid.
        ShowOnlyEssentialPostsCheckBoxClick(null);
        PostMvEndless.Refresh();
      }
    }

    /// <summary>
    /// Shows the account-claim grid, label and memo only when the documentation option for setting
    /// risks on account claims is on.
    /// </summary>
    public void UpdateRisksAreSetOnAccountClaim()
    {
      bool UseEndlesMemos = TMvDocumentationGuideModel.IsDocumentationOptionsOn(TMvDocumentationGuideModel.MetaTMvDocumentationGuideModel.Instance, FAppStorageUnit, TDocumentationOption.doRisksAreSetOnAccountClaims);

      AccountClaimMvEndless.Visible = UseEndlesMemos;
      AccountClaimLabel.Visible = UseEndlesMemos;
      AccountClaimMvMemo.Visible = UseEndlesMemos;
    }

    /// <summary>
    /// Turning the option on while a non-high post carries a risk asks the user first. Yes clears
    /// those risks and locks. No unchecks the box and returns without refreshing. In every other
    /// case the current row is reselected through column 0, so the combo boxes' enabled states
    /// follow the new option, and both grids are repainted.
    /// </summary>
    public void SetOnlyRisksOnPostWithHighMaterialityMvCheckBoxClick(System.Object Sender)
    {
      if (SetOnlyRisksOnPostWithHighMaterialityMvCheckBox.Checked && HasRisksOnPostWithLowAndMediumMateriality())
        if (TMEPMessages.AskMsg(1421, "Det finns poster, som inte är väsentliga, men har satt inneboende risk eller kontrollrisk. Dessa risker kommer att tas bort om du fortsätter. Vill du fortsätta?", TAskMsgBtn.MsgBtnYesNo) == TAskMsgResult.MsgRslYes)
          RemoveRisksOnPostWithLowAndMediumMateriality();
        else
        {
          SetOnlyRisksOnPostWithHighMaterialityMvCheckBox.Checked = false;
          return;
        }

      bool CanSelect = false;
      // Column 0 makes PostMvEndlessSelectCell rebuild the side panels for the current row, which
      // also re-evaluates OkToSetRisk for the account-claim combos.
      PostMvEndlessSelectCell(null, 0, PostMvEndless.Row, ref CanSelect);
      PostMvEndless.Invalidate();
      AccountClaimMvEndless.Invalidate();
    }

    /// <summary>
    /// Column 0 of the account-claim grid is always painted disabled. Columns 1 and 2 are painted
    /// disabled exactly when their editing combo is disabled, which UpdateAccountClaimList decides.
    /// Always returns true.
    /// </summary>
    public bool AccountClaimMvEndlessSpecialDrawCellEvent(System.Object Sender, int ACol, int ARow, TRect ARect, TGridDrawState AState)
    {
      TCanvas C;
      bool result = true;

      if ((ACol == 0) ||
          ((ACol == 1) && !InherentRiskOnAccountingClaimStrMvComboBox.Enabled) ||
          ((ACol == 2) && !ControlRiskOnAccountingClaimStrMvComboBox.Enabled))
      {
        C = (Sender as TMvEndless).Canvas;
        C.Brush.Color = TColorStyle.GetDisabledColor(TColorStyle.MetaTColorStyle.Instance);
      }

      return result;
    }

    /// <summary>
    /// Each popup menu item sets one risk value on every account claim of the post on the current
    /// row.
    /// </summary>
    public void IrMediumMenuItemClick(System.Object Sender)
    {
      SetInherentRiskOnAllAccountOnCurrentPost(TInherentRisk.irMedium);
    }

    /// <summary>
    /// Before the popup opens, each inherent-risk item is shown only if that level is in use for
    /// the storage unit. The low, medium and high items take their captions from InherentRiskToStr
    /// so they match the combo boxes. The blank item's caption and all control-risk items keep
    /// their designed values.
    /// </summary>
    public void AccountClaimPopupMenuPopup(System.Object Sender)
    {
      IrBlankMenuItem.Visible = TPostMd.IsInherentRiskInUse(TPostMd.MetaTPostMd.Instance, FAppStorageUnit, TInherentRisk.irBlank);
      IrLowMenuItem.Caption = TPostMd.InherentRiskToStr(TPostMd.MetaTPostMd.Instance, TInherentRisk.irLow, false);
      IrLowMenuItem.Visible = TPostMd.IsInherentRiskInUse(TPostMd.MetaTPostMd.Instance, FAppStorageUnit, TInherentRisk.irLow);
      IrMediumMenuItem.Caption = TPostMd.InherentRiskToStr(TPostMd.MetaTPostMd.Instance, TInherentRisk.irMedium, false);
      IrMediumMenuItem.Visible = TPostMd.IsInherentRiskInUse(TPostMd.MetaTPostMd.Instance, FAppStorageUnit, TInherentRisk.irMedium);
      IrHighMenuItem.Caption = TPostMd.InherentRiskToStr(TPostMd.MetaTPostMd.Instance, TInherentRisk.irHigh, false);
      IrHighMenuItem.Visible = TPostMd.IsInherentRiskInUse(TPostMd.MetaTPostMd.Instance, FAppStorageUnit, TInherentRisk.irHigh);
    }

    public void IrBlankMenuItemClick(System.Object Sender)
    {
      SetInherentRiskOnAllAccountOnCurrentPost(TInherentRisk.irBlank);
    }

    public void IrLowMenuItemClick(System.Object Sender)
    {
      SetInherentRiskOnAllAccountOnCurrentPost(TInherentRisk.irLow);
    }

    public void IrHighMenuItemClick(System.Object Sender)
    {
      SetInherentRiskOnAllAccountOnCurrentPost(TInherentRisk.irHigh);
    }

    public void CrBlankMenuItemClick(System.Object Sender)
    {
      SetControlRiskOnAllAccountOnCurrentPost(TControlRisk.crBlank);
    }

    public void CrLowMenuItemClick(System.Object Sender)
    {
      SetControlRiskOnAllAccountOnCurrentPost(TControlRisk.crLow);
    }

    public void CrMediumMenuItemClick(System.Object Sender)
    {
      SetControlRiskOnAllAccountOnCurrentPost(TControlRisk.crMedium);
    }

    public void CrHighMenuItemClick(System.Object Sender)
    {
      SetControlRiskOnAllAccountOnCurrentPost(TControlRisk.crHigh);
    }

    /// <summary>
    /// Maps the post's single account type to the set type: pacBalance, pacIncome, or an empty set
    /// when it is neither. The type is fetched a second time only when it was not pacBalance.
    /// </summary>
    public TPostAccountTypeSet GetPostAccountTypes(String PostId)
    {
      TPostAccountTypeSet retval = 0;

      if (TMvWorkPaperModel.GetPostAccountType(TMvWorkPaperModel.MetaTMvWorkPaperModel.Instance, FAppStorageUnit, PostId) == TPostAccountType.pacBalance)
        retval = TPostAccountTypeSet.pacBalance;
      else
        if (TMvWorkPaperModel.GetPostAccountType(TMvWorkPaperModel.MetaTMvWorkPaperModel.Instance, FAppStorageUnit, PostId) == TPostAccountType.pacIncome)
        retval = TPostAccountTypeSet.pacIncome;

      return retval;
    }

    /// <summary>
    /// Like the internal control double click, but passes the sender, so it opens whichever rich
    /// edit raised the event.
    /// </summary>
    public void WhatCanGoWrongRichEditDblClick(System.Object Sender)
    {
      TMvRichEditForm.CreateModal(TMvRichEditForm.MetaTMvRichEditForm.Instance, ((Sender as TRichEdit)));
    }

    #endregion

    #region Risk guide

    /// <summary>
    /// Balance sums keyed by post id, stored as text in the string lists' name=value pairs.
    /// FillBalanceSumList builds them and the risk guide steps read them back with StrToInt64.
    /// </summary>
    private struct TPostsMaterialityEvaluation
    {
      public TStringList ClosingBalanceSumList;
      public TStringList OpeningBalanceSumList;
    }

    /// <summary>
    /// For every post, builds its account grid model, reads the period end and period start sums,
    /// rounds each to a whole number and stores its absolute value. Example: a closing sum of
    /// -1234.6 rounds to -1235 and is stored as "1235". A post whose account grid is null gets 0
    /// for both sums.
    /// </summary>
    private void FillBalanceSumList(TPostsMaterialityEvaluation PostsMaterialityEval)
    {
      TMd AllPosts = TAuditStepHandler.FindAuditPostList(FAppStorageUnit, 1);
      for (int I = 0; I <= AllPosts.ModelCount() - 1; I++)
      {
        double ClosingBalance = 0.0;
        double OpeningBalance = 0.0;
        TPostMd PostMd = AllPosts.GetModel(I) as TPostMd;
        // The account grid is created for the type returned by GetPostAccountTypes, the same way
        // CreateTemporaryPostLines does it.
        TMd AccountGrid = TAccountRowModelCollect.CreateAccountGridModel(TAccountRowModelCollect.MetaTAccountRowModelCollect.Instance, FAppStorageUnit, GetPostAccountTypes(PostMd.Id), PostMd.Id);
        if (AccountGrid != null)
        {
          ClosingBalance = Convert.ToInt64(Math.Round((AccountGrid.GetModelWithAddress("periodendsum-floatedit") as TFloatMd).Value));
          OpeningBalance = Convert.ToInt64(Math.Round((AccountGrid.GetModelWithAddress("periodstartsum-floatedit") as TFloatMd).Value));
        }
        PostsMaterialityEval.ClosingBalanceSumList.set_Values(PostMd.Id, SysUtils.IntToStr(Math.Abs(Convert.ToInt64(Math.Round(ClosingBalance)))));
        PostsMaterialityEval.OpeningBalanceSumList.set_Values(PostMd.Id, SysUtils.IntToStr(Math.Abs(Convert.ToInt64(Math.Round(OpeningBalance)))));
      }
    }

    /// <summary>
    /// Marks posts as mtHigh when their balance reaches the limit; it never lowers materiality
    /// itself. Nothing happens when the limit is zero or negative. A post with a workpaper special
    /// inherent risk becomes mtHigh whenever its opening balance is positive, whatever the limit.
    /// For other posts, a zero balance on the chosen side clears materiality and both post risks;
    /// otherwise the balance is compared with the limit. Example: with a limit of 50000, a closing
    /// balance of 60000 gives mtHigh and one of 40000 leaves materiality unchanged.
    /// </summary>
    private void UpdateAllPostAboveLimit(TPostsMaterialityEvaluation PostsMaterialityEval, bool UpdateFromOpeningBalances)
    {
      bool Done = false;
      if (LimitForEssentialPostFloatMvEdit.Value > 0)
      {
        TMd AllPosts = TAuditStepHandler.FindAuditPostList(FAppStorageUnit, 1);
        for (int I = 0; I <= AllPosts.ModelCount() - 1; I++)
        {
          TPostMd PostMd = AllPosts.GetModel(I) as TPostMd;
          if (TRisk_Frame.HasWorkpaperInherentSpecRisk(TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.MetaTMvCompanyDescriptionModel.Instance, FAppStorageUnit), PostMd.Id))
          {
            // Special-risk posts are judged only on the opening sum, whatever
            // UpdateFromOpeningBalances says.
            if (SysUtils.StrToInt64(PostsMaterialityEval.OpeningBalanceSumList.get_Values(PostMd.Id)) > 0)
              PostMd.Materiality = TMateriality.mtHigh;
          }
          else
          {
            long ClosingBalance = SysUtils.StrToInt64(PostsMaterialityEval.ClosingBalanceSumList.get_Values(PostMd.Id));
            long OpeningBalance = SysUtils.StrToInt64(PostsMaterialityEval.OpeningBalanceSumList.get_Values(PostMd.Id));
            // The dialog option picks the side to test: opening balances or closing balances.
            if (UpdateFromOpeningBalances)
            {
              if (OpeningBalance == 0)
              {
                ClearPostEvaluation(PostMd);
                Done = true;
              }
            }
            else
              if (ClosingBalance == 0)
              {
                ClearPostEvaluation(PostMd);
                Done = true;
              }
            // Done skips the limit test for a post that was just cleared. It is reset below so the
            // next post starts fresh.
            if (!Done)
            {
              long Balance;
              if (UpdateFromOpeningBalances)
                Balance = SysUtils.StrToInt64(PostsMaterialityEval.OpeningBalanceSumList.get_Values(PostMd.Id));
              else
                Balance = SysUtils.StrToInt64(PostsMaterialityEval.ClosingBalanceSumList.get_Values(PostMd.Id));
              // Inclusive test: a balance equal to the limit counts as reaching it.
              if (LimitForEssentialPostFloatMvEdit.Value <= Balance)
                PostMd.Materiality = TMateriality.mtHigh;
            }
            Done = false;
          }
        }
      }
    }

    /// <summary>
    /// Resets materiality and the post-level inherent and control risks to blank. Account-claim
    /// risks are not touched here.
    /// </summary>
    private void ClearPostEvaluation(TPostMd aPostMd)
    {
      aPostMd.Materiality = TMateriality.mtBlank;
      aPostMd.InherentRisk = TInherentRisk.irBlank;
      aPostMd.ControlRisk = TControlRisk.crBlank;
    }

    /// <summary>
    /// Counterpart of UpdateAllPostAboveLimit for posts without a workpaper special inherent risk.
    /// When the chosen balance is below the limit and at least one of the two sums is nonzero, the
    /// post becomes mtLow and all its account claims get blank risks. Example: with a limit of
    /// 50000, closing balances selected, opening 0 and closing 12000, the post gets mtLow. A post
    /// with both sums zero is left alone, so a clearing done by the above-limit step stays.
    /// </summary>
    private void UpdateAllPostBelowLimit(TPostsMaterialityEvaluation PostsMaterialityEval, bool UpdateFromOpeningBalances)
    {
      if (LimitForEssentialPostFloatMvEdit.Value > 0)
      {
        TMd AllPosts = TAuditStepHandler.FindAuditPostList(FAppStorageUnit, 1);
        for (int I = 0; I <= AllPosts.ModelCount() - 1; I++)
        {
          TPostMd PostMd = AllPosts.GetModel(I) as TPostMd;
          if (!TRisk_Frame.HasWorkpaperInherentSpecRisk(TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.MetaTMvCompanyDescriptionModel.Instance, FAppStorageUnit), PostMd.Id))
          {
            long ClosingBalance = SysUtils.StrToInt64(PostsMaterialityEval.ClosingBalanceSumList.get_Values(PostMd.Id));
            long OpeningBalance = SysUtils.StrToInt64(PostsMaterialityEval.OpeningBalanceSumList.get_Values(PostMd.Id));
            long Balance;
            if (UpdateFromOpeningBalances)
              Balance = OpeningBalance;
            else
              Balance = ClosingBalance;
            // Strict test, so a balance equal to the limit is handled only by the above-limit
            // step.
            if (LimitForEssentialPostFloatMvEdit.Value > Balance)
              if ((ClosingBalance != 0) || (OpeningBalance != 0))
              {
                PostMd.Materiality = TMateriality.mtLow;
                SetInherentRiskOnAllAccountOnPost(PostMd, TInherentRisk.irBlank);
                SetControlRiskOnAllAccountOnPost(PostMd, TControlRisk.crBlank);
              }
          }
        }
      }
    }

    /// <summary>
    /// Sets one inherent risk on every account claim of the given post. Before the claims change,
    /// the claim grid is rebuilt for an empty post id. Afterwards the post grid is refreshed and
    /// the claim grid is rebuilt for this post.
    /// </summary>
    private void SetInherentRiskOnAllAccountOnPost(TPostMd aPostMd, TInherentRisk InherentRisk)
    {
      if (aPostMd != null)
      {
        UpdateAccountClaimList("");
        for (int I = 0; I <= aPostMd.AccountClaimList.Count - 1; I++)
        {
          aPostMd.AccountClaimList[I].InherentRisk = InherentRisk;
        }
        PostMvEndless.Refresh();
        UpdateAccountClaimList(aPostMd.Id);
      }
    }

    /// <summary>
    /// Same steps as SetInherentRiskOnAllAccountOnPost, for the control risk.
    /// </summary>
    private void SetControlRiskOnAllAccountOnPost(TPostMd aPostMd, TControlRisk ControlRisk)
    {
      if (aPostMd != null)
      {
        UpdateAccountClaimList("");
        for (int I = 0; I <= aPostMd.AccountClaimList.Count - 1; I++)
        {
          aPostMd.AccountClaimList[I].ControlRisk = ControlRisk;
        }
        PostMvEndless.Refresh();
        UpdateAccountClaimList(aPostMd.Id);
      }
    }

    /// <summary>
    /// Sets substantive testing to stCheckAgainstAnnualReport on every mtLow post without a
    /// workpaper special inherent risk. Other posts keep their value.
    /// </summary>
    private void UpdateSubstantiveTestingOnLowMateriality()
    {
      TMd AllPosts = TAuditStepHandler.FindAuditPostList(FAppStorageUnit, 1);
      for (int I = 0; I <= AllPosts.ModelCount() - 1; I++)
      {
        TPostMd PostMd = AllPosts.GetModel(I) as TPostMd;
        if (!TRisk_Frame.HasWorkpaperInherentSpecRisk(TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.MetaTMvCompanyDescriptionModel.Instance, FAppStorageUnit), PostMd.Id))
        {
          if (PostMd.Materiality == TMateriality.mtLow)
            PostMd.SubstantiveTesting = TSubstantiveTesting.stCheckAgainstAnnualReport;
        }
      }
    }

    /// <summary>
    /// Sets substantive testing on posts that have the given materiality and no workpaper special
    /// inherent risk. The default review type gives stObligatory; any other value gives stExtended.
    /// </summary>
    private void UpdateSubstantiveTestingOnMateriality(TMateriality SetOnMateriality, TReviewType ReviewType)
    {
      TMd AllPosts = TAuditStepHandler.FindAuditPostList(FAppStorageUnit, 1);
      for (int I = 0; I <= AllPosts.ModelCount() - 1; I++)
      {
        TPostMd PostMd = AllPosts.GetModel(I) as TPostMd;
        if (!TRisk_Frame.HasWorkpaperInherentSpecRisk(TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.MetaTMvCompanyDescriptionModel.Instance, FAppStorageUnit), PostMd.Id) && (PostMd.Materiality == SetOnMateriality))
        {
          if (ReviewType == default(TReviewType))
            PostMd.SubstantiveTesting = TSubstantiveTesting.stObligatory;
          else
            PostMd.SubstantiveTesting = TSubstantiveTesting.stExtended;
        }
      }
    }

    /// <summary>
    /// Writes the chosen inherent risk to posts with no workpaper special inherent risk and a
    /// nonzero opening or closing sum. With the high-materiality-only option on, only mtHigh posts
    /// change. The documentation option picks the target: every account claim of the post when
    /// risks are set on claims, otherwise the post's own InherentRisk.
    /// </summary>
    private void UpdateInherentRisks(TPostsMaterialityEvaluation PostsMaterialityEval, TInherentRisk Ir)
    {
      bool RisksOnAccountClaims = TMvDocumentationGuideModel.IsDocumentationOptionsOn(TMvDocumentationGuideModel.MetaTMvDocumentationGuideModel.Instance, FAppStorageUnit, TDocumentationOption.doRisksAreSetOnAccountClaims);
      TMd AllPosts = TAuditStepHandler.FindAuditPostList(FAppStorageUnit, 1);
      for (int I = 0; I <= AllPosts.ModelCount() - 1; I++)
      {
        TPostMd PostMd = AllPosts.GetModel(I) as TPostMd;
        if (!TRisk_Frame.HasWorkpaperInherentSpecRisk(TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.MetaTMvCompanyDescriptionModel.Instance, FAppStorageUnit), PostMd.Id))
        {
          long ClosingBalance = SysUtils.StrToInt64(PostsMaterialityEval.ClosingBalanceSumList.get_Values(PostMd.Id));
          long OpeningBalance = SysUtils.StrToInt64(PostsMaterialityEval.OpeningBalanceSumList.get_Values(PostMd.Id));
          if ((ClosingBalance != 0) || (OpeningBalance != 0))
          {
            if (!SetOnlyRisksOnPostWithHighMaterialityMvCheckBox.Value || (PostMd.Materiality == TMateriality.mtHigh))
            {
              if (RisksOnAccountClaims)
              {
                for (int J = 0; J <= PostMd.AccountClaimList.Count - 1; J++)
                  PostMd.AccountClaimList[J].InherentRisk = Ir;
              }
              else
                PostMd.InherentRisk = Ir;
            }
          }
        }
      }
    }

    /// <summary>
    /// Like UpdateInherentRisks, but for the control risk and with one difference: posts with a
    /// workpaper special inherent risk are included, even when both balance sums are zero.
    /// </summary>
    private void UpdateControlRisks(TPostsMaterialityEvaluation PostsMaterialityEval, TControlRisk Cr)
    {
      bool RisksOnAccountClaims = TMvDocumentationGuideModel.IsDocumentationOptionsOn(TMvDocumentationGuideModel.MetaTMvDocumentationGuideModel.Instance, FAppStorageUnit, TDocumentationOption.doRisksAreSetOnAccountClaims);
      TMd AllPosts = TAuditStepHandler.FindAuditPostList(FAppStorageUnit, 1);
      for (int I = 0; I <= AllPosts.ModelCount() - 1; I++)
      {
        TPostMd PostMd = AllPosts.GetModel(I) as TPostMd;
        bool HasSpecRisk = TRisk_Frame.HasWorkpaperInherentSpecRisk(TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.MetaTMvCompanyDescriptionModel.Instance, FAppStorageUnit), PostMd.Id);
        long ClosingBalance = SysUtils.StrToInt64(PostsMaterialityEval.ClosingBalanceSumList.get_Values(PostMd.Id));
        long OpeningBalance = SysUtils.StrToInt64(PostsMaterialityEval.OpeningBalanceSumList.get_Values(PostMd.Id));
        if ((ClosingBalance != 0) || (OpeningBalance != 0) || HasSpecRisk)
        {
          if (!SetOnlyRisksOnPostWithHighMaterialityMvCheckBox.Value || (PostMd.Materiality == TMateriality.mtHigh))
          {
            if (RisksOnAccountClaims)
            {
              for (int J = 0; J <= PostMd.AccountClaimList.Count - 1; J++)
                PostMd.AccountClaimList[J].ControlRisk = Cr;
            }
            else
              PostMd.ControlRisk = Cr;
          }
        }
      }
    }

    /// <summary>
    /// Returns true as soon as a post that is not mtHigh, blank materiality included, has a
    /// non-blank risk on the post or on one of its account claims. Returns false when no such post
    /// exists or the list is empty.
    /// </summary>
    private bool HasRisksOnPostWithLowAndMediumMateriality()
    {
      TMd AllPosts = TAuditStepHandler.FindAuditPostList(FAppStorageUnit, 1);
      for (int I = 0; I <= AllPosts.ModelCount() - 1; I++)
      {
        TPostMd PostMd = AllPosts.GetModel(I) as TPostMd;
        if (PostMd.Materiality != TMateriality.mtHigh)
        {
          if ((PostMd.InherentRisk != TInherentRisk.irBlank) || (PostMd.ControlRisk != TControlRisk.crBlank))
            return true;
          for (int J = 0; J <= PostMd.AccountClaimList.Count - 1; J++)
          {
            if ((PostMd.AccountClaimList[J].InherentRisk != TInherentRisk.irBlank) || (PostMd.AccountClaimList[J].ControlRisk != TControlRisk.crBlank))
              return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// For every post that is not mtHigh, clears both lock flags and blanks the inherent and
    /// control risk on the post and on all its account claims. The post's materiality stays as it
    /// is.
    /// </summary>
    private void RemoveRisksOnPostWithLowAndMediumMateriality()
    {
      TMd AllPosts = TAuditStepHandler.FindAuditPostList(FAppStorageUnit, 1);
      for (int I = 0; I <= AllPosts.ModelCount() - 1; I++)
      {
        TPostMd PostMd = AllPosts.GetModel(I) as TPostMd;
        if (PostMd.Materiality != TMateriality.mtHigh)
        {
          PostMd.LockInherentRisk = false;
          PostMd.LockControlRisk = false;
          for (int J = 0; J <= PostMd.AccountClaimList.Count - 1; J++)
          {
            PostMd.AccountClaimList[J].InherentRisk = TInherentRisk.irBlank;
            PostMd.AccountClaimList[J].ControlRisk = TControlRisk.crBlank;
          }
          PostMd.InherentRisk = TInherentRisk.irBlank;
          PostMd.ControlRisk = TControlRisk.crBlank;
        }
      }
    }

    #endregion

    #region Helpers
    /// <summary>
    /// Finds the grid row of a post id by a linear, ordinal search of the model's post column.
    /// Example: with one fixed row and the post at model index 3, the result is row 4. If the id is
    /// not found, or the model is not built, FixedRows, the first data row, is returned.
    /// </summary>
    internal int GetStartRow(String Post)
    {
      int I;
      int I_max;

      int RetVal = PostMvEndless.FixedRows;
      if (FPostManager != null)
      {
        // Start looking in the gridmodel, not on screen
        TColMd column = FPostManager.Model.GetModelWithAddress("post") as TColMd;
        // The do-while is guarded by the emptiness check, so an empty column runs no pass, and the
        // loop stops after index I_max.
        I = 0;
        I_max = column.ModelCount() - 1;
        if (I <= I_max)
          do
          {
            if (String.CompareOrdinal((column.GetModel(I) as TStrMd).Value, Post) == 0)
            {
              RetVal = (PostMvEndless.FixedRows + I);
              break;
            }
            I = (I + 1);
          } while (I != (I_max + 1));
      }
      return RetVal;
    }

    /// <summary>
    /// Builds the in-memory post grid model and its view, and fills the items of the editor combo
    /// boxes. The seven columns from materiality to post-memo are virtual: every read and write
    /// goes to the handlers below, which work on the TPostMd that CreateTemporaryPostLines stores
    /// in each cell's VirtualData. Must run before CreateTemporaryPostLines, which does nothing
    /// while FPostManager is null.
    /// </summary>
    internal void CreateTemporaryPostModels()
    {
      FPostManager = new TModelManager(null);
      FPostView = new TView(null);
      TGridMd MdGrid = new TGridMd("posts");
      FPostManager.Model = MdGrid;

      // Plain columns: the post id, the display name and the two rounded balance sums are copied
      // into the model when the rows are built.
      TColMd Md = new TColMd("post", new TStrMd("", ""));
      FPostManager.AddModel(MdGrid, Md);

      Md = new TColMd("post-name", new TStrMd("", ""));
      FPostManager.AddModel(MdGrid, Md);

      Md = new TColMd("closing-balance", new TFloatMd("", 0.0));
      FPostManager.AddModel(MdGrid, Md);

      Md = new TColMd("opening-balance", new TFloatMd("", 0.0));
      FPostManager.AddModel(MdGrid, Md);

      // Only the column's DefaultValue gets the handlers; the rows built later receive just their
      // VirtualData.
      Md = new TColMd("materiality", new TStrMd("", ""));
      (Md.DefaultValue as TStrMd).OnVirtualGetData += GetMateriality;
      (Md.DefaultValue as TStrMd).OnVirtualSetData += SetMateriality;
      FPostManager.AddModel(MdGrid, Md);

      // The special-risk column, and the combined-risk column below, have set handlers that do
      // nothing, so edits made to them through the grid have no effect.
      Md = new TColMd("special-risk", new TBoolMd("", false, true));
      (Md.DefaultValue as TBoolMd).OnVirtualGetData += GetSpecialRisk;
      (Md.DefaultValue as TBoolMd).OnVirtualSetData += SetSpecialRisk;
      FPostManager.AddModel(MdGrid, Md);

      Md = new TColMd("inherent-risk", new TStrMd("", ""));
      (Md.DefaultValue as TStrMd).OnVirtualGetData += GetInherentRisk;
      (Md.DefaultValue as TStrMd).OnVirtualSetData += SetInherentRisk;
      FPostManager.AddModel(MdGrid, Md);

      Md = new TColMd("control-risk", new TStrMd("", ""));
      (Md.DefaultValue as TStrMd).OnVirtualGetData += GetControlRisk;
      (Md.DefaultValue as TStrMd).OnVirtualSetData += SetControlRisk;
      FPostManager.AddModel(MdGrid, Md);

      Md = new TColMd("combined-risk", new TStrMd("", ""));
      (Md.DefaultValue as TStrMd).OnVirtualGetData += GetCombinedRisk;
      (Md.DefaultValue as TStrMd).OnVirtualSetData += SetCombinedRisk;
      FPostManager.AddModel(MdGrid, Md);

      Md = new TColMd("substantive-testing", new TStrMd("", ""));
      (Md.DefaultValue as TStrMd).OnVirtualGetData += GetSubstantiveTesting;
      (Md.DefaultValue as TStrMd).OnVirtualSetData += SetSubstantiveTesting;
      FPostManager.AddModel(MdGrid, Md);

      Md = new TColMd("post-memo", new TStrMd("", ""));
      (Md.DefaultValue as TStrMd).OnVirtualGetData += GetPostMemo;
      (Md.DefaultValue as TStrMd).OnVirtualSetData += SetPostMemo;
      FPostManager.AddModel(MdGrid, Md);

      // Combo items are the display strings of the enum values. Substantive testing and control
      // risk always list four values each, while materiality and inherent risk list only the
      // values in use for this storage unit.
      SubstantiveTestingStrMvComboBox.Items.Clear();
      SubstantiveTestingStrMvComboBox.Items.Add(TPostMd.SubstantiveTestingToStr(TPostMd.MetaTPostMd.Instance, TSubstantiveTesting.stCheckAgainstAnnualReport, false));
      SubstantiveTestingStrMvComboBox.Items.Add(TPostMd.SubstantiveTestingToStr(TPostMd.MetaTPostMd.Instance, TSubstantiveTesting.stObligatory, false));
      SubstantiveTestingStrMvComboBox.Items.Add(TPostMd.SubstantiveTestingToStr(TPostMd.MetaTPostMd.Instance, TSubstantiveTesting.stExtended, false));
      SubstantiveTestingStrMvComboBox.Items.Add(TPostMd.SubstantiveTestingToStr(TPostMd.MetaTPostMd.Instance, TSubstantiveTesting.stOwnProgram, false));

      MaterialityStrMvComboBox.Items.Clear();
      if (TPostMd.IsMaterialityInUse(TPostMd.MetaTPostMd.Instance, FAppStorageUnit, TMateriality.mtBlank))
        MaterialityStrMvComboBox.Items.Add(TPostMd.MaterialityToStr(TPostMd.MetaTPostMd.Instance, TMateriality.mtBlank, false));
      if (TPostMd.IsMaterialityInUse(TPostMd.MetaTPostMd.Instance, FAppStorageUnit, TMateriality.mtLow))
        MaterialityStrMvComboBox.Items.Add(TPostMd.MaterialityToStr(TPostMd.MetaTPostMd.Instance, TMateriality.mtLow, false));
      if (TPostMd.IsMaterialityInUse(TPostMd.MetaTPostMd.Instance, FAppStorageUnit, TMateriality.mtMedium))
        MaterialityStrMvComboBox.Items.Add(TPostMd.MaterialityToStr(TPostMd.MetaTPostMd.Instance, TMateriality.mtMedium, false));
      if (TPostMd.IsMaterialityInUse(TPostMd.MetaTPostMd.Instance, FAppStorageUnit, TMateriality.mtHigh))
        MaterialityStrMvComboBox.Items.Add(TPostMd.MaterialityToStr(TPostMd.MetaTPostMd.Instance, TMateriality.mtHigh, false));

      InherentRiskStrMvComboBox.Items.Clear();
      if (TPostMd.IsInherentRiskInUse(TPostMd.MetaTPostMd.Instance, FAppStorageUnit, TInherentRisk.irBlank))
        InherentRiskStrMvComboBox.Items.Add(TPostMd.InherentRiskToStr(TPostMd.MetaTPostMd.Instance, TInherentRisk.irBlank, false));
      if (TPostMd.IsInherentRiskInUse(TPostMd.MetaTPostMd.Instance, FAppStorageUnit, TInherentRisk.irLow))
        InherentRiskStrMvComboBox.Items.Add(TPostMd.InherentRiskToStr(TPostMd.MetaTPostMd.Instance, TInherentRisk.irLow, false));
      if (TPostMd.IsInherentRiskInUse(TPostMd.MetaTPostMd.Instance, FAppStorageUnit, TInherentRisk.irMedium))
        InherentRiskStrMvComboBox.Items.Add(TPostMd.InherentRiskToStr(TPostMd.MetaTPostMd.Instance, TInherentRisk.irMedium, false));
      if (TPostMd.IsInherentRiskInUse(TPostMd.MetaTPostMd.Instance, FAppStorageUnit, TInherentRisk.irHigh))
        InherentRiskStrMvComboBox.Items.Add(TPostMd.InherentRiskToStr(TPostMd.MetaTPostMd.Instance, TInherentRisk.irHigh, false));

      ControlRiskStrMvComboBox.Items.Clear();
      ControlRiskStrMvComboBox.Items.Add(TPostMd.ControlRiskToStr(TPostMd.MetaTPostMd.Instance, TControlRisk.crBlank, false));
      ControlRiskStrMvComboBox.Items.Add(TPostMd.ControlRiskToStr(TPostMd.MetaTPostMd.Instance, TControlRisk.crLow, false));
      ControlRiskStrMvComboBox.Items.Add(TPostMd.ControlRiskToStr(TPostMd.MetaTPostMd.Instance, TControlRisk.crMedium, false));
      ControlRiskStrMvComboBox.Items.Add(TPostMd.ControlRiskToStr(TPostMd.MetaTPostMd.Instance, TControlRisk.crHigh, false));

      // The view is given the manager before the post grid and memo are reconnected to it.
      FPostView.ModelManager = FPostManager;
      PostMvEndless.ReconnectToView(FPostView);
      PostMvMemo.ReconnectToView(FPostView);

      // The account-claim combos follow the same item rules as the post-level risk combos.
      InherentRiskOnAccountingClaimStrMvComboBox.Items.Clear();
      if (TPostMd.IsInherentRiskInUse(TPostMd.MetaTPostMd.Instance, FAppStorageUnit, TInherentRisk.irBlank))
        InherentRiskOnAccountingClaimStrMvComboBox.Items.Add(TPostMd.InherentRiskToStr(TPostMd.MetaTPostMd.Instance, TInherentRisk.irBlank, false));
      if (TPostMd.IsInherentRiskInUse(TPostMd.MetaTPostMd.Instance, FAppStorageUnit, TInherentRisk.irLow))
        InherentRiskOnAccountingClaimStrMvComboBox.Items.Add(TPostMd.InherentRiskToStr(TPostMd.MetaTPostMd.Instance, TInherentRisk.irLow, false));
      if (TPostMd.IsInherentRiskInUse(TPostMd.MetaTPostMd.Instance, FAppStorageUnit, TInherentRisk.irMedium))
        InherentRiskOnAccountingClaimStrMvComboBox.Items.Add(TPostMd.InherentRiskToStr(TPostMd.MetaTPostMd.Instance, TInherentRisk.irMedium, false));
      if (TPostMd.IsInherentRiskInUse(TPostMd.MetaTPostMd.Instance, FAppStorageUnit, TInherentRisk.irHigh))
        InherentRiskOnAccountingClaimStrMvComboBox.Items.Add(TPostMd.InherentRiskToStr(TPostMd.MetaTPostMd.Instance, TInherentRisk.irHigh, false));

      ControlRiskOnAccountingClaimStrMvComboBox.Items.Clear();
      ControlRiskOnAccountingClaimStrMvComboBox.Items.Add(TPostMd.ControlRiskToStr(TPostMd.MetaTPostMd.Instance, TControlRisk.crBlank, false));
      ControlRiskOnAccountingClaimStrMvComboBox.Items.Add(TPostMd.ControlRiskToStr(TPostMd.MetaTPostMd.Instance, TControlRisk.crLow, false));
      ControlRiskOnAccountingClaimStrMvComboBox.Items.Add(TPostMd.ControlRiskToStr(TPostMd.MetaTPostMd.Instance, TControlRisk.crMedium, false));
      ControlRiskOnAccountingClaimStrMvComboBox.Items.Add(TPostMd.ControlRiskToStr(TPostMd.MetaTPostMd.Instance, TControlRisk.crHigh, false));
    }

    /// <summary>
    /// Rebuilds every row of the post grid from storage. All rows are deleted, then each post gets
    /// its balance sums, passes the display filters or is skipped, and is written to the next free
    /// row. Finally the grid reselects the last visited post, which rebuilds the side panels.
    /// </summary>
    internal void CreateTemporaryPostLines()
    {
      if (FPostManager != null)
      {
        (FPostManager.Model as TGridMd).DeleteAllRows();
        TColMd PostCol = FPostManager.Model.GetModelWithAddress("post") as TColMd;
        TColMd PostNameCol = FPostManager.Model.GetModelWithAddress("post-name") as TColMd;
        TColMd ClosingBalanceCol = FPostManager.Model.GetModelWithAddress("closing-balance") as TColMd;
        TColMd OpeningBalanceCol = FPostManager.Model.GetModelWithAddress("opening-balance") as TColMd;
        TColMd MaterialityCol = FPostManager.Model.GetModelWithAddress("materiality") as TColMd;
        TColMd SpecialRiskCol = FPostManager.Model.GetModelWithAddress("special-risk") as TColMd;
        TColMd InherentRiskCol = FPostManager.Model.GetModelWithAddress("inherent-risk") as TColMd;
        TColMd ControlRiskCol = FPostManager.Model.GetModelWithAddress("control-risk") as TColMd;
        TColMd CombinedRiskCol = FPostManager.Model.GetModelWithAddress("combined-risk") as TColMd;
        TColMd SubstantiveTestingCol = FPostManager.Model.GetModelWithAddress("substantive-testing") as TColMd;
        TColMd PostMemoCol = FPostManager.Model.GetModelWithAddress("post-memo") as TColMd;
        IPostAccountList PostAccountList = (FAppStorageUnit as TAuditStorageUnit).PostAccountList;
        TMd AllPosts = TAuditStepHandler.FindAuditPostList(FAppStorageUnit, 1);
        if (AllPosts != null)
        {
          int RowNo = 0;
          for (int I = 0; I <= AllPosts.ModelCount() - 1; I++)
          {
            TPostMd PostMd = (AllPosts.GetModel(I) as TPostMd);
            TMd AccountGrid = TAccountRowModelCollect.CreateAccountGridModel(TAccountRowModelCollect.MetaTAccountRowModelCollect.Instance, FAppStorageUnit, GetPostAccountTypes(PostMd.Id), PostMd.Id);
            // The sums come from the account grid's period end and period start totals, rounded to
            // whole numbers.
            long ClosingBalanceSum = Convert.ToInt64(Math.Round((AccountGrid.GetModelWithAddress("periodendsum-floatedit") as TFloatMd).Value));
            long OpeningBalanceSum = Convert.ToInt64(Math.Round((AccountGrid.GetModelWithAddress("periodstartsum-floatedit") as TFloatMd).Value));
            // When both totals are zero, the sums are rebuilt from the post's account list, with
            // GetUB(1) added to the closing sum and GetUB(2) to the opening sum. A post with no
            // account list keeps zero.
            if ((ClosingBalanceSum == 0) && (OpeningBalanceSum == 0))
            {
              double ClosingSum = 0.0;
              double OpeningSum = 0.0;
              IAccountList AccountList = PostAccountList.GetAccountList(PostMd.Id);
              if (AccountList != null)
              {
                for (int J = 0; J <= AccountList.GetAccountCount() - 1; J++)
                {
                  ClosingSum = ClosingSum + AccountList.GetAccount(J).GetUB(1);
                  OpeningSum = OpeningSum + AccountList.GetAccount(J).GetUB(2);
                }
              }
              ClosingBalanceSum = Convert.ToInt64(Math.Round(ClosingSum));
              OpeningBalanceSum = Convert.ToInt64(Math.Round(OpeningSum));
            }
            // Three filters run in turn. With hide-rows-without-balance on, a post needs a
            // materiality or a nonzero sum. With show-only-essential on, it needs mtHigh. The
            // third test also accepts a post-level risk that is set. Finally, a post whose visual
            // post-and-name text is empty is not shown. Example: with both boxes on, an mtLow post
            // with a balance is dropped by the second test.
            if (!HideRowsWithoutBalanceMvCheckBox.Checked || (PostMd.Materiality != TMateriality.mtBlank) || (ClosingBalanceSum != 0) || (OpeningBalanceSum != 0))
              if (!ShowOnlyEssentialPostsMvCheckBox.Checked || (PostMd.Materiality == TMateriality.mtHigh))
                if (!HideRowsWithoutBalanceMvCheckBox.Checked || (ClosingBalanceSum != 0) || (OpeningBalanceSum != 0) || (PostMd.Materiality != TMateriality.mtBlank) || (PostMd.InherentRisk != TInherentRisk.irBlank) || (PostMd.ControlRisk != TControlRisk.crBlank))
                  if (!String.IsNullOrEmpty(TAccountConnections.GetVisualPostAndName(FAppStorageUnit, PostMd.Id)))
                  {
                    (FPostManager.Model as TGridMd).AddRow();
                    (PostCol.GetModel(RowNo) as TStrMd).Value = PostMd.Id;
                    (PostNameCol.GetModel(RowNo) as TStrMd).Value = TAccountConnections.GetVisualPostAndName(FAppStorageUnit, PostMd.Id);
                    (ClosingBalanceCol.GetModel(RowNo) as TFloatMd).Value = ClosingBalanceSum;
                    (OpeningBalanceCol.GetModel(RowNo) as TFloatMd).Value = OpeningBalanceSum;
                    (MaterialityCol.GetModel(RowNo) as TStrMd).VirtualData = PostMd;
                    (SpecialRiskCol.GetModel(RowNo) as TBoolMd).VirtualData = PostMd;
                    (InherentRiskCol.GetModel(RowNo) as TStrMd).VirtualData = PostMd;
                    (ControlRiskCol.GetModel(RowNo) as TStrMd).VirtualData = PostMd;
                    (CombinedRiskCol.GetModel(RowNo) as TStrMd).VirtualData = PostMd;
                    (SubstantiveTestingCol.GetModel(RowNo) as TStrMd).VirtualData = PostMd;
                    (PostMemoCol.GetModel(RowNo) as TStrMd).VirtualData = PostMd;
                    // RowNo counts only added rows, so skipped posts leave no gaps in the model.
                    RowNo = RowNo + 1;
                  }
            // The account grid built for each post is freed on every pass, whether or not its row
            // was added.
            AccountGrid.Free();
          }
        }
        // An empty result still gets one row. Its virtual cells have no VirtualData, so their
        // getters return "-" or an empty memo.
        if ((FPostManager.Model as TGridMd).RowCount() == 0)
        {
          (FPostManager.Model as TGridMd).AddRow();
        }
        PostAccountList = null;
        // Reselects LastVisitedPost, or the first data row if that post is no longer listed.
        SelectStartRow();
      }
    }

    /// <summary>
    /// Virtual getter for the materiality column: the post's materiality text when the post has
    /// risks, otherwise "-". The inherent, control and combined risk getters use the same gate and
    /// placeholder.
    /// </summary>
    internal String GetMateriality(TStrMd Md)
    {
      if (Md.VirtualData != null && TPostHandler.PostHasRisks(FAppStorageUnit, (Md.VirtualData as TPostMd).Id))
        return TPostMd.MaterialityToStr(TPostMd.MetaTPostMd.Instance, (Md.VirtualData as TPostMd).Materiality, false);
      else
        return "-";
    }

    /// <summary>
    /// Stores a new materiality for the row's post. When the new value ranks below the old one, for
    /// example mtHigh lowered to mtMedium, every account claim of the post on the grid's current
    /// row first gets blank inherent and control risks. Raising the value, say from mtLow to
    /// mtHigh, keeps them. The side panels are then rebuilt for the edited post.
    /// </summary>
    internal void SetMateriality(TStrMd Md, String Value)
    {
      if (Md.VirtualData != null && TPostHandler.PostHasRisks(FAppStorageUnit, (Md.VirtualData as TPostMd).Id))
      {
        if ((Md.VirtualData as TPostMd).Materiality != TPostMd.StrToMateriality(TPostMd.MetaTPostMd.Instance, Value, false) && TPostMd.StrToMateriality(TPostMd.MetaTPostMd.Instance, Value, false) < (Md.VirtualData as TPostMd).Materiality)
        {
          SetInherentRiskOnAllAccountOnCurrentPost(TInherentRisk.irBlank);
          SetControlRiskOnAllAccountOnCurrentPost(TControlRisk.crBlank);
        }
        (Md.VirtualData as TPostMd).Materiality = TPostMd.StrToMateriality(TPostMd.MetaTPostMd.Instance, Value, false);
        UpdateAccountClaimList((Md.VirtualData as TPostMd).Id);
        UpdateInherentRisk((Md.VirtualData as TPostMd).Id);
        // GridEnabled is passed as true, so the what-can-go-wrong rows keep their text after a
        // materiality edit.
        UpdateWcgw((Md.VirtualData as TPostMd).Id, true);
      }
    }

    /// <summary>
    /// True only for a post that has risks and also has a workpaper special inherent risk.
    /// </summary>
    internal bool GetSpecialRisk(TBoolMd Md)
    {
      if (Md.VirtualData != null && TPostHandler.PostHasRisks(FAppStorageUnit, (Md.VirtualData as TPostMd).Id))
        return TRisk_Frame.HasWorkpaperInherentSpecRisk(TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.MetaTMvCompanyDescriptionModel.Instance, FAppStorageUnit), (Md.VirtualData as TPostMd).Id);
      else
        return false;
    }

    internal void SetSpecialRisk(TBoolMd Md, bool Value, TCheckBoxState State)
    {
    }

    internal String GetInherentRisk(TStrMd Md)
    {
      if (Md.VirtualData != null && TPostHandler.PostHasRisks(FAppStorageUnit, (Md.VirtualData as TPostMd).Id))
        return TPostMd.InherentRiskToStr(TPostMd.MetaTPostMd.Instance, (Md.VirtualData as TPostMd).InherentRisk, false);
      else
        return "-";
    }

    /// <summary>
    /// Writes are ignored for posts without risks, matching the getter that shows "-" for them.
    /// </summary>
    internal void SetInherentRisk(TStrMd Md, String Value)
    {
      if (Md.VirtualData != null && TPostHandler.PostHasRisks(FAppStorageUnit, (Md.VirtualData as TPostMd).Id))
        (Md.VirtualData as TPostMd).InherentRisk = TPostMd.StrToInherentRisk(TPostMd.MetaTPostMd.Instance, Value, false);
    }

    internal String GetControlRisk(TStrMd Md)
    {
      if (Md.VirtualData != null && TPostHandler.PostHasRisks(FAppStorageUnit, (Md.VirtualData as TPostMd).Id))
        return TPostMd.ControlRiskToStr(TPostMd.MetaTPostMd.Instance, (Md.VirtualData as TPostMd).ControlRisk, false);
      else
        return "-";
    }

    internal void SetControlRisk(TStrMd Md, String Value)
    {
      if (Md.VirtualData != null && TPostHandler.PostHasRisks(FAppStorageUnit, (Md.VirtualData as TPostMd).Id))
        (Md.VirtualData as TPostMd).ControlRisk = TPostMd.StrToControlRisk(TPostMd.MetaTPostMd.Instance, Value, false);
    }

    internal String GetCombinedRisk(TStrMd Md)
    {
      if (Md.VirtualData != null && TPostHandler.PostHasRisks(FAppStorageUnit, (Md.VirtualData as TPostMd).Id))
        return TPostMd.CombinedRiskToStr(TPostMd.MetaTPostMd.Instance, (Md.VirtualData as TPostMd).CombinedRisk, false);
      else
        return "-";
    }

    internal void SetCombinedRisk(TStrMd Md, String Value)
    {
    }

    /// <summary>
    /// Substantive testing uses a different gate from the other columns: the post must have risks
    /// on account claims.
    /// </summary>
    internal String GetSubstantiveTesting(TStrMd Md)
    {
      if (Md.VirtualData != null && TPostHandler.PostHasRisksOnAccountClaim(FAppStorageUnit, (Md.VirtualData as TPostMd).Id))
        return TPostMd.SubstantiveTestingToStr(TPostMd.MetaTPostMd.Instance, (Md.VirtualData as TPostMd).SubstantiveTesting, false);
      else
        return "-";
    }

    internal void SetSubstantiveTesting(TStrMd Md, String Value)
    {
      if (Md.VirtualData != null && TPostHandler.PostHasRisksOnAccountClaim(FAppStorageUnit, (Md.VirtualData as TPostMd).Id))
        (Md.VirtualData as TPostMd).SubstantiveTesting = TPostMd.StrToSubstantiveTesting(TPostMd.MetaTPostMd.Instance, Value, false);
    }

    /// <summary>
    /// The memo column reads and writes the post's EvaluationText directly, with no risk gate. A
    /// row with no post shows an empty memo.
    /// </summary>
    internal String GetPostMemo(TStrMd Md)
    {
      if (Md.VirtualData != null)
        return (Md.VirtualData as TPostMd).EvaluationText;
      else
        return "";
    }

    internal void SetPostMemo(TStrMd Md, String Value)
    {
      if (Md.VirtualData != null)
        (Md.VirtualData as TPostMd).EvaluationText = Value;
    }

    /// <summary>
    /// True when the high-materiality-only option is off. Otherwise true only for a non-null post
    /// whose materiality ranks above mtLow. Example: with the option on, mtMedium gives true, while
    /// mtLow or a null post gives false.
    /// </summary>
    internal bool OkToSetRisk(TPostMd PostMd)
    {
      return !SetOnlyRisksOnPostWithHighMaterialityMvCheckBox.Value || ((PostMd != null) && (PostMd.Materiality > TMateriality.mtLow));
    }

    /// <summary>
    /// Rebuilds the account-claim grid for a post. A new grid model is made on each call, while the
    /// manager and view are created once and reused. Rows are added only when the post exists, has
    /// risks on account claims and its post type model is found; otherwise the grid gets no rows.
    /// The same checks enable the claim combos and memo, and the memo and grid are reconnected last
    /// so they show the new model.
    /// </summary>
    internal void UpdateAccountClaimList(/*const*/ String Post)
    {
      // The current row is reset to the first data row before the model is swapped.
      AccountClaimMvEndless.Row = 1;
      if (FAccountClaimManager == null)
      {
        FAccountClaimManager = new TModelManager(null);
        FAccountClaimView = new TView(null);
        FAccountClaimView.ModelManager = FAccountClaimManager;
      }

      TGridMd MdGrid = new TGridMd("account-claims");
      FAccountClaimManager.Model = MdGrid;

      TColMd Md = new TColMd("text", new TStrMd("", ""));
      FAccountClaimManager.AddModel(MdGrid, Md);

      Md = new TColMd("inherent-risk", new TStrMd("", ""));
      (Md.DefaultValue as TStrMd).OnVirtualGetData += GetInherentRiskAccountClaim;
      (Md.DefaultValue as TStrMd).OnVirtualSetData += SetInherentRiskAccountClaim;
      FAccountClaimManager.AddModel(MdGrid, Md);

      Md = new TColMd("control-risk", new TStrMd("", ""));
      (Md.DefaultValue as TStrMd).OnVirtualGetData += GetControlRiskAccountClaim;
      (Md.DefaultValue as TStrMd).OnVirtualSetData += SetControlRiskAccountClaim;
      FAccountClaimManager.AddModel(MdGrid, Md);

      Md = new TColMd("memo", new TStrMd("", ""));
      (Md.DefaultValue as TStrMd).OnVirtualGetData += GetMemoAccountClaim;
      (Md.DefaultValue as TStrMd).OnVirtualSetData += SetMemoAccountClaim;
      FAccountClaimManager.AddModel(MdGrid, Md);

      // PostIsEesential also sets the enabled state of the combos and memo at the end, even when
      // no post is found.
      bool PostIsEesential = TPostHandler.PostHasRisksOnAccountClaim(FAppStorageUnit, Post);
      TPostMd activePostMd = TAuditStepHandler.FindAuditPostModel(FAppStorageUnit, Post, 1);
      if (activePostMd != null)
      {
        if (PostIsEesential)
        {
          //Add all account claims that has postitem type
          TPostTypeMd PostTypeMd = TAuditStepHandler.FindPostTypeModelFromRef(FAppStorageUnit, activePostMd.PostTypeRef, 1);

          MdGrid.DeleteAllRows();
          TAccountClaim AccountClaimMd;
          if (PostTypeMd != null)
            for (int I = 0; I <= activePostMd.AccountClaimList.Count - 1; I++)
            {
              // For each claim, the post's inherent and special inherent risks are fetched. The
              // arguments do not depend on the claim, so Found has the same value for every claim
              // of the post. Found is true when any of those risks is a TInherentRiskObj marked
              // SpecialRisk.
              AccountClaimMd = activePostMd.AccountClaimList[I];
              // Special conditions
              IFormRiskList IRRiskList = TRisk_Frame.GetRisksByRiskTypeStrList(
                FAppStorageUnit,
                TRiskTypes.rtInherentRisk | TRiskTypes.rtInherentSpecRisk,
                TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.MetaTMvCompanyDescriptionModel.Instance, FAppStorageUnit),
                Post,
                false,
                "");
              bool Found = false;
              if (IRRiskList.FormRiskCount > 0)
              {
                TInherentRiskObj IRRiskObj;
                TFormRisks FormRisks;
                for (int J = 0; J <= IRRiskList.FormRiskCount - 1; J++)
                {
                  if ((FormRisks = IRRiskList[J]) != null)
                    for (int K = 0; K <= FormRisks.RiskCount - 1; K++)
                    {
                      if (((IRRiskObj = FormRisks[K] as TInherentRiskObj) != null) && IRRiskObj.SpecialRisk)
                      {
                        Found = true;
                        break;
                      }
                    }
                }
              }

              // A claim with an inherent risk above blank is raised to irHigh when the post has a
              // special risk; a blank claim stays blank. This writes to the stored claim, not just
              // to the grid.
              if ((AccountClaimMd.InherentRisk > TInherentRisk.irBlank) &&
                  Found)
                AccountClaimMd.InherentRisk = TInherentRisk.irHigh;

              if (AccountClaimMd != null)
              {
                // J is the index of the row just added, and its cells are filled below.
                MdGrid.AddRow();
                int J = MdGrid.RowCount() - 1;
                TMd ClaimMd = null;
                // The claim's text is the post type item found by PostTypeItemRef; anything other
                // than a TShortStrMd gives an empty text. Columns 0 to 3 are text, inherent-risk,
                // control-risk and memo, in the order they were added above, and the last three
                // get the claim as VirtualData for the claim handlers.
                TAuditStepHandler.FindPostTypeModel(FAppStorageUnit, Post, 1).FindModel(AccountClaimMd.PostTypeItemRef, ref ClaimMd, false);
                String ClaimMdStr = ((ClaimMd as TShortStrMd) != null) ? (ClaimMd as TShortStrMd).Value : "";
                ((MdGrid.GetModel(0) as TColMd).GetModel(J) as TStrMd).Value = ClaimMdStr;
                ((MdGrid.GetModel(1) as TColMd).GetModel(J) as TStrMd).VirtualData = AccountClaimMd;
                ((MdGrid.GetModel(2) as TColMd).GetModel(J) as TStrMd).VirtualData = AccountClaimMd;
                ((MdGrid.GetModel(3) as TColMd).GetModel(J) as TStrMd).VirtualData = AccountClaimMd;
              }
            }
        }
      }
      InherentRiskOnAccountingClaimStrMvComboBox.Enabled = PostIsEesential && OkToSetRisk(activePostMd);
      ControlRiskOnAccountingClaimStrMvComboBox.Enabled = PostIsEesential && OkToSetRisk(activePostMd);
      AccountClaimMvMemo.ReconnectToView(FAccountClaimView);
      AccountClaimMvMemo.Enabled = PostIsEesential;
      AccountClaimMvEndless.ReconnectToView(FAccountClaimView);
    }

    /// <summary>
    /// Rebuilds the inherent-risk grid for a post. It holds one row per risk across all of the
    /// post's inherent and special inherent risk forms, showing the risk note and its special-risk
    /// flag. The manager and view are created once, with base address "/", and reused; the grid
    /// model is new on each call. A single empty row is added only when no form is returned; a form
    /// with no risks adds nothing.
    /// </summary>
    internal void UpdateInherentRisk(/*const*/ String Post)
    {
      InherentRiskMvEndless.Row = 1;
      if (FInherentRiskManager == null)
      {
        FInherentRiskManager = new TModelManager(null);
        FInherentRiskView = new TView(null);
        FInherentRiskView.ModelManager = FInherentRiskManager;
        FInherentRiskView.BaseAddress = "/";
      }

      TGridMd MdGrid = new TGridMd("inherentrisk-grid");
      FInherentRiskManager.Model = MdGrid;

      TColMd Md = new TColMd("ir-note", new TStrMd("ir", ""));
      FInherentRiskManager.AddModel(MdGrid, Md);

      Md = new TColMd("ir-specialrisk", new TBoolMd("sr", false, true));
      FInherentRiskManager.AddModel(MdGrid, Md);

      IFormRiskList FormRiskList = TRisk_Frame.GetRisksByRiskTypeStrList(
        FAppStorageUnit,
        TRiskTypes.rtInherentRisk | TRiskTypes.rtInherentSpecRisk,
        TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.MetaTMvCompanyDescriptionModel.Instance, FAppStorageUnit),
        Post,
        false,
        "");
      int RowNo = 0;
      for (int FormI = 0; FormI <= FormRiskList.FormRiskCount - 1; FormI++)
      {
        TFormRisks FormRisk = FormRiskList[FormI];
        for (int RowI = 0; RowI <= FormRisk.RiskCount - 1; RowI++)
        {
          TRiskObj RiskObj = FormRisk[RowI];
          MdGrid.AddRow();
          ((MdGrid.GetModel(0) as TColMd)[RowNo] as TStrMd).Value = RiskObj.RiskNote;
          ((MdGrid.GetModel(1) as TColMd)[RowNo] as TBoolMd).Value = (RiskObj as TInherentRiskObj).SpecialRisk;
          RowNo = RowNo + 1;
        }
      }
      if (FormRiskList.FormRiskCount == 0)
        MdGrid.AddRow();
      InherentRiskMvEndless.ReconnectToView(FInherentRiskView);
    }

    /// <summary>
    /// Rebuilds the what-can-go-wrong grid with one row per item whose IsOn is set, for each
    /// routine description that is connected to the post and has its wcgw-use-action-list flag on.
    /// Each row shows the item's guid and text, the account-claim text from the process's post
    /// type, and whether the company has controls for the item. With GridEnabled false the same
    /// number of rows is added but every cell stays empty.
    /// </summary>
    internal void UpdateWcgw(/*const*/ String Post, bool GridEnabled = true)
    {
      WCGWMvEndless.Row = 1;
      if (FWcgwManager == null)
      {
        FWcgwManager = new TModelManager(null);
        FWcgwView = new TView(null);
        FWcgwView.ModelManager = FWcgwManager;
      }

      TGridMd MdGrid = new TGridMd("wcgw-grid");
      FWcgwManager.Model = MdGrid;

      TColMd Md = new TColMd("guid", new TStrMd("guid", ""));
      FWcgwManager.AddModel(MdGrid, Md);

      Md = new TColMd("wcgw", new TStrMd("wcgw", ""));
      FWcgwManager.AddModel(MdGrid, Md);

      Md = new TColMd("claim", new TStrMd("claim", ""));
      FWcgwManager.AddModel(MdGrid, Md);

      Md = new TColMd("control", new TBoolMd("control", false, true));
      FWcgwManager.AddModel(MdGrid, Md);

      int WcgwRowCount = 0;
      String ProcessRef;
      TWcgwMd WcgwMd;
      TProcessMd ProcessMd;

      PostConnectionUnit.ISortedFormMdGroupList SortedProcessList =
        TMvRoutineDescriptionModel.GetGroupSortedFormList(TMvRoutineDescriptionModel.MetaTMvRoutineDescriptionModel.Instance, FAppStorageUnit);
      for (int I = 0; I <= SortedProcessList.FormCount - 1; I++)
      {
        // Only routine description forms are considered; other entries in the sorted list are
        // skipped.
        if (SortedProcessList[I] is TMvRoutineDescriptionModel)
        {
          ProcessRef = SortedProcessList[I].Id;
          TMvRoutineDescriptionModel RoutineDescriptionModel = SortedProcessList[I] as TMvRoutineDescriptionModel;
          if (TMvRoutineDescriptionModel.IsObservationConnected(TMvRoutineDescriptionModel.MetaTMvRoutineDescriptionModel.Instance, RoutineDescriptionModel, Post))
          {
            // The process model is found by the routine form's id, which is also the id used for
            // the wcgw-use-action-list flag.
            ProcessMd = TAuditStepHandler.FindAuditProcessModel(FAppStorageUnit, ProcessRef, 1);
            if (UseEndlesWhatCanGoWrong(ProcessRef))
            {
              for (int J = 0; J <= ProcessMd.WcgwCount - 1; J++)
              {
                WcgwMd = ProcessMd.get_Wcgws(J);
                if (WcgwMd.IsOn)
                {
                  MdGrid.AddRow();
                  if (GridEnabled)
                  {
                    ((MdGrid.GetModel(0) as TColMd)[WcgwRowCount] as TStrMd).Value = WcgwMd.Guid;
                    ((MdGrid.GetModel(1) as TColMd)[WcgwRowCount] as TStrMd).Value = WcgwMd.Text;
                    ((MdGrid.GetModel(2) as TColMd)[WcgwRowCount] as TStrMd).Value = TAuditStepHandler.GetPostTypeListText(FAppStorageUnit, ProcessMd.PostTypeRef, WcgwMd.AccountClaimRefs);
                    ((MdGrid.GetModel(3) as TColMd)[WcgwRowCount] as TBoolMd).Value = ProcessMd.HasWcgwControlsInCompany(WcgwMd);
                  }
                  else
                  {
                    ((MdGrid.GetModel(0) as TColMd)[WcgwRowCount] as TStrMd).Value = "";
                    ((MdGrid.GetModel(1) as TColMd)[WcgwRowCount] as TStrMd).Value = "";
                    ((MdGrid.GetModel(2) as TColMd)[WcgwRowCount] as TStrMd).Value = "";
                    ((MdGrid.GetModel(3) as TColMd)[WcgwRowCount] as TBoolMd).Value = false;
                  }
                  WcgwRowCount = WcgwRowCount + 1;
                }
              }
            }
          }
        }
      }
      WCGWMvEndless.ReconnectToView(FWcgwView);
    }

    /// <summary>
    /// Account-claim getters and setters work on the TAccountClaim in VirtualData. An empty cell
    /// shows the blank value instead of a placeholder, and writes to it do nothing.
    /// </summary>
    internal String GetInherentRiskAccountClaim(TStrMd Md)
    {
      if (Md.VirtualData != null)
        return TPostMd.InherentRiskToStr(TPostMd.MetaTPostMd.Instance, (Md.VirtualData as TAccountClaim).InherentRisk, false);
      else
        return TPostMd.InherentRiskToStr(TPostMd.MetaTPostMd.Instance, TInherentRisk.irBlank, false);
    }

    internal void SetInherentRiskAccountClaim(TStrMd Md, String Value)
    {
      if (Md.VirtualData != null)
        (Md.VirtualData as TAccountClaim).InherentRisk = TPostMd.StrToInherentRisk(TPostMd.MetaTPostMd.Instance, Value, false);
    }

    internal String GetControlRiskAccountClaim(TStrMd Md)
    {
      if (Md.VirtualData != null)
        return TPostMd.ControlRiskToStr(TPostMd.MetaTPostMd.Instance, (Md.VirtualData as TAccountClaim).ControlRisk, false);
      else
        return TPostMd.ControlRiskToStr(TPostMd.MetaTPostMd.Instance, TControlRisk.crBlank, false);
    }

    internal void SetControlRiskAccountClaim(TStrMd Md, String Value)
    {
      if (Md.VirtualData != null)
        (Md.VirtualData as TAccountClaim).ControlRisk = TPostMd.StrToControlRisk(TPostMd.MetaTPostMd.Instance, Value, false);
    }

    internal String GetMemoAccountClaim(TStrMd Md)
    {
      String result = "";
      if (Md.VirtualData != null)
        result = (Md.VirtualData as TAccountClaim).EvaluationText;
      return result;
    }

    internal void SetMemoAccountClaim(TStrMd Md, String Value)
    {
      if (Md.VirtualData != null)
        (Md.VirtualData as TAccountClaim).EvaluationText = Value;
    }

    /// <summary>
    /// Moves the post grid to the last visited post and calls the select handlers with column 0, so
    /// the side panels are rebuilt. The claim memo is then bound to the first claim row.
    /// </summary>
    internal void SelectStartRow()
    {
      int Row = GetStartRow(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LastVisitedPost);
      PostMvEndless.Row = Row;
      bool CanSelect = false;
      PostMvEndlessSelectCell(PostMvEndless, 0, Row, ref CanSelect);
      AccountClaimMvEndlessSelectCell(AccountClaimMvEndless, 0, 1, ref CanSelect);
    }
    #endregion

    #region Init/Change/Done

    /// <summary>
    /// Sets up the frame in a fixed order. The storage unit and the planning model view come first.
    /// The managers are then set to null so the side grids get new ones, and the top panel and
    /// layout follow. The post model and its rows come last, and building them already selects the
    /// start row. The filter check boxes get their click handlers only after this first fill.
    /// </summary>
    public void InitGui(TWinControl ParentGui, TBaseAppStorageUnit AppStorageUnit, TAuditFormMd AuditFormMd)
    {
      FAppStorageUnit = AppStorageUnit;
      FFormData = AuditFormMd as TMvPlanningModel;
      PlanningModelView.ModelManager = (FAppStorageUnit as TAuditStorageUnit).ModelManager;
      PlanningModelView.BaseAddress = FFormData.GetAddress().GetAsString();
      CnvMsgMvLinkLabel.Visible = (FFormData.GetModelWithAddress("show-cnv-msg") as TBoolMd).Value;
      FPostManager = null;
      FAccountClaimManager = null;
      FAccountClaimManager = null;
      FAccountClaimView = null;
      FInherentRiskManager = null;
      FInherentRiskView = null;
      FWcgwManager = null;
      FWcgwView = null;
      TopPanel_Frame = new TTopPanel_Frame(MainTopPanel);
      // The top panel's height is taken from its Init result, which receives the planning model at
      // the view's base address.
      MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, PlanningModelView.GetModel(""), true);
      TopPanel_Frame.Align = TAlign.alClient;
      SelectFirst();
      BottomPanel.ParentBackground = false;
      InitVisual();
      // The header rows of the post and account-claim grids are set to a height of 16.
      PostMvEndless.set_RowHeights(0, 16);
      AccountClaimMvEndless.set_RowHeights(0, 16);
      CreateTemporaryPostModels();
      CreateTemporaryPostLines();
      HideRowsWithoutBalanceMvCheckBox.OnClick = HideRowsWithoutBalanceCheckBoxClick;
      ShowOnlyEssentialPostsMvCheckBox.OnClick = ShowOnlyEssentialPostsCheckBoxClick;
      // For the NOR local language, the substantive testing combo starts on its second item, which
      // CreateTemporaryPostModels fills with the stObligatory text.
      if (SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"))
        SubstantiveTestingStrMvComboBox.ItemIndex = 1;
    }

    public void DoneGui()
    {
    }

    /// <summary>
    /// A help id from the country-specific settings is used when present; otherwise the fixed
    /// default id is returned.
    /// </summary>
    public String GetHelpId()
    {
      String HelpId;
      if ((FAppStorageUnit as TAuditStorageUnit).CountrySpecific.GetFormHelpId(FFormData, GetType().Name, 0, out HelpId))
        return HelpId;
      else
        return "EvalOfMaterialityAndRiskPlanning_MONITOR";
    }

    /// <summary>
    /// Applies colours to the panels and the four grids and fits the grid widths to the rich edits
    /// and memo. It then binds the limit edit to the materiality form's balance sheet limit and
    /// tightens the layout.
    /// </summary>
    internal void InitVisual()
    {
      TMvEndless EndlessRef;
      TRect Rect;
      int CtrlWidth;
      int DeltaHeight;
      CountrySpecificBaseUnit.TBaseCountrySpecific CountrySpecific = ((FAppStorageUnit as TAuditStorageUnit).CountrySpecific);

      ScrollBox1.ParentBackground = false;
      ScrollBox1.Color = TColorStyle.GetMainPanelColor(TColorStyle.MetaTColorStyle.Instance);
      InternalControlRichEdit.Color = TColorStyle.GetDisabledColor(TColorStyle.MetaTColorStyle.Instance);
      WhatCanGoWrongRichEdit.Color = TColorStyle.GetDisabledColor(TColorStyle.MetaTColorStyle.Instance);

      EndlessRef = PostMvEndless;
      EndlessRef.Color = TColorStyle.GetMainEndlessColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.ColorActiveCell = TColorStyle.GetEndlessActiveCellColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.ColorActiveRow = TColorStyle.GetEndlessActiveRowColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.ColorEvenRow = TColorStyle.GetEndlessEvenRowColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.ColorOddRow = TColorStyle.GetEndlessOddRowColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.FixedColor = TColorStyle.GetEndlessFixedColor(TColorStyle.MetaTColorStyle.Instance);
      // The post grid's width runs from its own left edge to the right edge of the internal
      // control rich edit.
      CtrlWidth = (InternalControlRichEdit.Width + InternalControlRichEdit.Left - EndlessRef.Left);
      PostMvEndless.Columns[4].Width = 35;
      TCtrlUtils.UpdateEndlessControlWidth(TCtrlUtils.MetaTCtrlUtils.Instance, PostMvEndless, CtrlWidth, 0);

      EndlessRef = AccountClaimMvEndless;
      EndlessRef.Color = TColorStyle.GetMainEndlessColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.ColorActiveCell = TColorStyle.GetEndlessActiveCellColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.ColorActiveRow = TColorStyle.GetEndlessActiveRowColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.ColorEvenRow = TColorStyle.GetEndlessEvenRowColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.ColorOddRow = TColorStyle.GetEndlessOddRowColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.FixedColor = TColorStyle.GetEndlessFixedColor(TColorStyle.MetaTColorStyle.Instance);
      TCtrlUtils.UpdateEndlessControlWidth(TCtrlUtils.MetaTCtrlUtils.Instance, AccountClaimMvEndless, PostMvMemo.Width, 0);

      EndlessRef = InherentRiskMvEndless;
      EndlessRef.Color = TColorStyle.GetMainEndlessColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.ColorActiveCell = TColorStyle.GetEndlessActiveCellColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.ColorActiveRow = TColorStyle.GetEndlessActiveRowColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.ColorEvenRow = TColorStyle.GetEndlessEvenRowColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.ColorOddRow = TColorStyle.GetEndlessOddRowColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.FixedColor = TColorStyle.GetEndlessFixedColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.DefaultRowHeight = 18;
      InherentRiskMvEndless.Columns[1].Width = 45;
      TCtrlUtils.UpdateEndlessControlWidth(TCtrlUtils.MetaTCtrlUtils.Instance, InherentRiskMvEndless, InternalControlRichEdit.Width, 0);
      InherentRiskSRMvCheckBox.Caption = "";

      EndlessRef = WCGWMvEndless;
      EndlessRef.Color = TColorStyle.GetMainEndlessColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.ColorActiveCell = TColorStyle.GetEndlessActiveCellColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.ColorActiveRow = TColorStyle.GetEndlessActiveRowColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.ColorEvenRow = TColorStyle.GetEndlessEvenRowColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.ColorOddRow = TColorStyle.GetEndlessOddRowColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.FixedColor = TColorStyle.GetEndlessFixedColor(TColorStyle.MetaTColorStyle.Instance);
      EndlessRef.DefaultRowHeight = 18;
      TCtrlUtils.UpdateEndlessControlWidth(TCtrlUtils.MetaTCtrlUtils.Instance, WCGWMvEndless, InternalControlRichEdit.Width, 0);
      EndlessRef.Visible = true;

      LimitForEssentialPostFloatMvEdit.Color = TColorStyle.GetDisabledColor(TColorStyle.MetaTColorStyle.Instance);
      // The address is built from the first year's string, the materiality number group, its form
      // id and the limit field. UpdateAllPostAboveLimit and UpdateAllPostBelowLimit read this
      // edit's value as the limit.
      LimitForEssentialPostFloatMvEdit.Address = CompDataUnit.TCompData.MakeYearsStr(1) + TMvMaterialityNumberModel.Meta.Instance.GroupString() + "/" + TMvMaterialityNumberModel.Meta.Instance.HardCodedFormId() + "/" + "limit-balance-sheet-item";

      UpdateRisksAreSetOnAccountClaim();

      // When the WCGW grid is not visible, the routine label and the internal control rich edit
      // move up by the distance between the label and the grid.
      if (!WCGWMvEndless.Visible)
      {
        DeltaHeight = RoutineDescriptionLabel.Top - WCGWMvEndless.Top;
        RoutineDescriptionLabel.Top = RoutineDescriptionLabel.Top - DeltaHeight;
        InternalControlRichEdit.Top = InternalControlRichEdit.Top - DeltaHeight;
      }

      SetOnlyRisksOnPostWithHighMaterialityMvCheckBox.Visible = CountrySpecific.SetOnlyRisksOnPostWithHighMaterialityIsVisible();

      // Shrinks the info panel to the height of its visible children plus 10 and gives the freed
      // height to the post grid. Example: a panel of height 300 whose visible children span 200
      // gives DeltaHeight 90, so the panel becomes 210, moves down by 90 and the grid grows by 90.
      Rect = TPanelHelper.VisibleChildrensBoundingRect(PostInfoPanel);
      DeltaHeight = PostInfoPanel.Height - (10 + Rect.Bottom - Rect.Top);
      PostInfoPanel.Height = PostInfoPanel.Height - DeltaHeight;
      PostInfoPanel.Top = PostInfoPanel.Top + DeltaHeight;
      PostMvEndless.Height = PostMvEndless.Height + DeltaHeight;
    }

    /// <summary>
    /// Same steps as SetInherentRiskOnAllAccountOnPost, applied to the post on the post grid's
    /// current row. The popup menu and SetMateriality use it.
    /// </summary>
    internal void SetInherentRiskOnAllAccountOnCurrentPost(TInherentRisk InherentRisk)
    {
      TPostMd PostMd = GetPostFromRow(PostMvEndless.Row);
      if (PostMd != null)
      {
        UpdateAccountClaimList("");
        for (int I = 0; I <= PostMd.AccountClaimList.Count - 1; I++)
        {
          PostMd.AccountClaimList[I].InherentRisk = InherentRisk;
        }
        PostMvEndless.Refresh();
        UpdateAccountClaimList(PostMd.Id);
      }
    }

    /// <summary>
    /// Control risk counterpart of SetInherentRiskOnAllAccountOnCurrentPost.
    /// </summary>
    internal void SetControlRiskOnAllAccountOnCurrentPost(TControlRisk ControlRisk)
    {
      TPostMd PostMd = GetPostFromRow(PostMvEndless.Row);
      if (PostMd != null)
      {
        UpdateAccountClaimList("");
        for (int I = 0; I <= PostMd.AccountClaimList.Count - 1; I++)
        {
          PostMd.AccountClaimList[I].ControlRisk = ControlRisk;
        }
        PostMvEndless.Refresh();
        UpdateAccountClaimList(PostMd.Id);
      }
    }

    /// <summary>
    /// Reads the boolean under the first year's routine description form. A missing element gives
    /// false, which keeps that routine's items out of the WCGW grid.
    /// </summary>
    internal bool UseEndlesWhatCanGoWrong(string aFormId)
    {
      TMd WhatCanGoWrongElement = (FAppStorageUnit as TAuditStorageUnit).ModelManager.GetModelWithAddress(
                "/root/years[1]/routine-description/" + aFormId + "/" + "wcgw-use-action-list");
      if (WhatCanGoWrongElement != null)
        return (WhatCanGoWrongElement as TBoolMd).Value;
      else
        return false;
    }
    #endregion

    #region ILockView
    /// <summary>
    /// Always allows the lock, whatever the control or the lock state.
    /// </summary>
    internal bool LockControl(TControl AControl, bool Lock)
    {
      return true;
    }

    bool ILockView.LockControl(TControl AControl, bool Lock)
    {
      return LockControl(AControl, Lock);
    }

    /// <summary>
    /// Enables the two filter check boxes again after locking, so rows can still be filtered.
    /// </summary>
    internal void AfterLock()
    {
      HideRowsWithoutBalanceMvCheckBox.Enabled = true;
      ShowOnlyEssentialPostsMvCheckBox.Enabled = true;
    }

    void ILockView.AfterLock()
    {
      AfterLock();
    }
    #endregion

    #region Other
    /// <summary>
    /// Shows or hides all controls of the post info area together: true makes them visible, false
    /// hides them.
    /// </summary>
    internal void ShowPostInfoPanel(bool Hide)
    {
      InherentRiskMvEndless.Visible = Hide;
      InherentRiskMvLabel.Visible = Hide;
      SpecialRiskMvCheckBox.Visible = Hide;
      AccountClaimMvEndless.Visible = Hide;
      WCGWMvEndless.Visible = Hide;
      AccountClaimLabel.Visible = Hide;
      AccountClaimMvMemo.Visible = Hide;
      WhatCanGoWrong_Label.Visible = Hide;
      WhatCanGoWrongRichEdit.Visible = Hide;
      RoutineDescriptionLabel.Visible = Hide;
      InternalControlRichEdit.Visible = Hide;
    }
    #endregion

    #region Scaling
    /// <summary>
    /// Scales the frame by M/D; for example, 120/96 stores 1.25 in FScaleRatio. The content of the
    /// two rich edits is saved to streams before base scaling and loaded back afterwards. The
    /// editor combos are sized to each grid's scaled default row height, and the grid widths are
    /// fitted again to the rich edits and memo.
    /// </summary>
    protected internal override void ChangeScale(int M, int D)
    {
      TStream TempStreamMainText;
      TStream TempStreamWcgw;
      int Value;

      FScaleRatio = M / (double)D;

      TempStreamMainText = ScaleUtilsUnit.TScaleUtils.SaveTempRtf(ScaleUtilsUnit.TScaleUtils.MetaTScaleUtils.Instance, InternalControlRichEdit);
      TempStreamWcgw = ScaleUtilsUnit.TScaleUtils.SaveTempRtf(ScaleUtilsUnit.TScaleUtils.MetaTScaleUtils.Instance, WhatCanGoWrongRichEdit);

      // Base scaling runs between saving and reloading the rich text, so the text is loaded back
      // into the already scaled controls.
      base.ChangeScale(M, D);

      Value = PostMvEndless.DefaultRowHeight;
      MaterialityStrMvComboBox.Height = Value;
      MaterialityStrMvComboBox.ItemHeight = Value;
      InherentRiskStrMvComboBox.Height = Value;
      InherentRiskStrMvComboBox.ItemHeight = Value;
      ControlRiskStrMvComboBox.Height = Value;
      ControlRiskStrMvComboBox.ItemHeight = Value;
      SubstantiveTestingStrMvComboBox.Height = Value;
      SubstantiveTestingStrMvComboBox.ItemHeight = Value;

      Value = AccountClaimMvEndless.DefaultRowHeight;
      InherentRiskOnAccountingClaimStrMvComboBox.Height = Value;
      InherentRiskOnAccountingClaimStrMvComboBox.ItemHeight = Value;
      ControlRiskOnAccountingClaimStrMvComboBox.Height = Value;
      ControlRiskOnAccountingClaimStrMvComboBox.ItemHeight = Value;

      ScaleUtilsUnit.TScaleUtils.LoadTempRtfAndFreeStream(ScaleUtilsUnit.TScaleUtils.MetaTScaleUtils.Instance, InternalControlRichEdit, TempStreamMainText);
      ScaleUtilsUnit.TScaleUtils.LoadTempRtfAndFreeStream(ScaleUtilsUnit.TScaleUtils.MetaTScaleUtils.Instance, WhatCanGoWrongRichEdit, TempStreamWcgw);

      // Don't use Width here, reason: The form contain AlignWithMargins etc, this gives unexpected results.
      // 10 (left) + PostMvEndless.Width + 10 (right)  PostMvEndless.Left + InternalControlRichEdit.Width + 10 (right) = PostMvEndless.Left + InternalControlRichEdit.Width + InternalControlRichEdit.Left - Left
      Value = InternalControlRichEdit.Width + InternalControlRichEdit.Left - base.Left;
      TCtrlUtils.UpdateEndlessControlWidth(TCtrlUtils.MetaTCtrlUtils.Instance, PostMvEndless, Value, 0);
      TCtrlUtils.UpdateEndlessControlWidth(TCtrlUtils.MetaTCtrlUtils.Instance, AccountClaimMvEndless, PostMvMemo.Width, 0);

      TCtrlUtils.UpdateEndlessControlWidth(TCtrlUtils.MetaTCtrlUtils.Instance, InherentRiskMvEndless, InternalControlRichEdit.Width, 0);
      TCtrlUtils.UpdateEndlessControlWidth(TCtrlUtils.MetaTCtrlUtils.Instance, WCGWMvEndless, InternalControlRichEdit.Width, 0);
    }
    #endregion

    #region Disposal

    /// <summary>
    /// Disposed_ makes repeated calls do nothing. The managers and views created by this frame are
    /// freed before the base frame is destroyed.
    /// </summary>
    public override void Destroy()
    {
      if (!Disposed_)
      {
        FPostView.Free();
        FPostManager.Free();
        FAccountClaimView.Free();
        FAccountClaimManager.Free();
        FInherentRiskManager.Free();
        FInherentRiskView.Free();
        FWcgwManager.Free();
        FWcgwView.Free();
        base.Destroy();
        Disposed_ = true;
      }
    }


    #endregion

    public TEvaluationOfMaterialityAndRiskFrame(Component AOwner) : base(AOwner)
    {
    }

    /// <summary>
    /// Forces the static constructor of the unit class to run first, so its static initialization
    /// has finished before this frame uses unit-level members such as HideRowsWithoutBalance and
    /// ShowEssentialPost.
    /// </summary>
    static TEvaluationOfMaterialityAndRiskFrame()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
        typeof(MvPlanning_EvaluationOfMaterialityAndRisk_ViewUnit.Units.MvPlanning_EvaluationOfMaterialityAndRisk_ViewUnit).TypeHandle);
    }

    /// <summary>
    /// Designer components of the frame. The handlers above read and change many of them by these
    /// names, among them the filter check boxes, the editor combos and the grids.
    /// </summary>
    public TPopupMenu AccountClaimPopupMenu;
    public TMenuItem Allinherentrisk1;
    public TMenuItem IrBlankMenuItem;
    public TMenuItem IrLowMenuItem;
    public TMenuItem IrMediumMenuItem;
    public TMenuItem IrHighMenuItem;
    public TMenuItem Allcontrolriskto1;
    public TMenuItem CrBlankMenuItem;
    public TMenuItem CrLowMenuItem;
    public TMenuItem CrMediumMenuItem;
    public TMenuItem CrHighMenuItem;
    public TScrollBox BottomScrollBox;
    public TPanel BottomPanel;
    public TScrollBox ScrollBox1;
    public TLabel Label2;
    public TShape Shape1;
    public TShape Shape2;
    public TLabel WorkpaperLabel;
    public TLabel Label1;
    public TMvEndless PostMvEndless;
    public TFloatMvEdit ClosingBalanceFloatMvEdit;
    public TStrMvComboBox SubstantiveTestingStrMvComboBox;
    public TStrMvComboBox MaterialityStrMvComboBox;
    public TStrMvComboBox InherentRiskStrMvComboBox;
    public TStrMvComboBox ControlRiskStrMvComboBox;
    public TStrMvEdit PostStrMvEdit;
    public TFloatMvEdit OpeningBalanceFloatMvEdit;
    public TCheckBox HideRowsWithoutBalanceCheckBox;
    public TStrMvEdit CombinedRiskStrMvEdit;
    public TMvCheckBox SpecialRiskMvCheckBox;
    public TCheckBox ShowOnlyEssentialPostsCheckBox;
    public TMvCheckBox SetOnlyRisksOnPostWithHighMaterialityMvCheckBox;
    public TButton Button1;
    public TFloatMvEdit LimitForEssentialPostFloatMvEdit;
    public TMvCheckBox HideRowsWithoutBalanceMvCheckBox;
    public TMvCheckBox ShowOnlyEssentialPostsMvCheckBox;
    public TPanel PostInfoPanel;
    public TLabel Label4;
    public TLabel AccountClaimLabel;
    public TLabel RoutineDescriptionLabel;
    public TLabel ALittleExtraScrollLabel;
    public TMvLinkLabel CnvMsgMvLinkLabel;
    public TMvLabel WCGWMvLabel;
    public TMvLabel ClaimsMvLabel;
    public TMvLabel InherentRiskMvLabel;
    public TMvLinkLabel MvLinkLabel2;
    public TMvLinkLabel MvLinkLabel1;
    public TMvEndless AccountClaimMvEndless;
    public TStrMvComboBox ControlRiskOnAccountingClaimStrMvComboBox;
    public TMvMemo PostMvMemo;
    public TMvMemo AccountClaimMvMemo;
    public TStrMvComboBox InherentRiskOnAccountingClaimStrMvComboBox;
    public TStrMvEdit AccountClaimTextStrMvEdit;
    public TMvEndless WCGWMvEndless;
    public TMvCheckBox HasControlMvCheckBox;
    public TRichEdit InternalControlRichEdit;
    public TMvEndless InherentRiskMvEndless;
    public TMvCheckBox InherentRiskSRMvCheckBox;
    public TPanel MainTopPanel;
    public TView PlanningModelView;
    public TPopupMenu RiskPopupMenu;
    public TMenuItem RestoreCalculation;
    public TRichEdit WhatCanGoWrongRichEdit;
    public TLabel WhatCanGoWrong_Label;

    /// <summary>
    /// Set from M/D in ChangeScale.
    /// </summary>
    internal double FScaleRatio;
    /// <summary>
    /// Storage unit given to InitGui; the storage lookups in this frame go through it.
    /// </summary>
    internal TBaseAppStorageUnit FAppStorageUnit;
    /// <summary>
    /// Held as TMvPlanningModel but cast to TMvEvalOfMaterialityAndRiskPlanningModel when the
    /// filter settings are stored.
    /// </summary>
    internal TMvPlanningModel FFormData;
    /// <summary>
    /// Manager and view of the temporary post grid model. CreateTemporaryPostModels creates them
    /// and Destroy frees them.
    /// </summary>
    internal TModelManager FPostManager;
    internal TView FPostView;
    /// <summary>
    /// Managers and views for the account-claim, inherent-risk and WCGW grids. Each Update method
    /// creates its pair on first use and keeps it for later calls.
    /// </summary>
    internal TModelManager FAccountClaimManager;
    internal TView FAccountClaimView;
    internal TModelManager FInherentRiskManager;
    internal TView FInherentRiskView;
    internal TModelManager FWcgwManager;
    internal TView FWcgwView;
    /// <summary>
    /// Top panel frame that InitGui creates inside MainTopPanel.
    /// </summary>
    internal TTopPanel_Frame TopPanel_Frame;
  }
}
