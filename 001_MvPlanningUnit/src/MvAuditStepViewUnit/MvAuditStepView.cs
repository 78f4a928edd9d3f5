using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using CountryAppSpecificBaseUnit;
using DataModelTypes;
using CyveviaSystemTypes;
using MvAuditStepModelsUnit;
using MvAuditStepUnit;
using AccountUnit;
using SelectAuditStepPrintoutOptionsFormUnit;
using PostConnectionUnit;
using MvModelUnit;
using ColorStyleUnit;
using RePrintAuditStepUnit;
using MvViewUnit;
using MvModelViewControlsUnit;
using MvEndlessControlUnit;
using MvNavigationTreeUnit;
using ReTypes;
using AuditBasicUnit;
using MvUtilsUnit;
using CYVEVIAMessagesUnit;
using MvMemoEditFormUnit;
using AuditStepSelectionQueriesFormUnit;
using UpdateAuditFormUnit;
using NavigationViewInterface;
using CompDataUnit;
using ToggleActiveWhenFormUnit;
using ScaleUtilsUnit;
using RenmeNo;
using CYVEVIAModelUnit;
using AuditModelManagerUnit;
using Math = Borland.Vcl.Units.Math;
using AuditSRUApp = AuditAppUnit.Units.AuditAppUnit;

namespace MvAuditStepViewUnit
{
#if GRABBAG_REPEAT // repeat of Units/MvAuditStepViewUnit.cs (the unit's layout constants)
	namespace Units
	{
		public class MvAuditStepViewUnit
		{
			public static int cRevMalVerticalMargin;

			public static int cRevMalLeftMargin;

			public static int cRevMalRightMargin;

			public static int cTextLeftMargin;

			public static int cAtgNrTabPos;

			public static int cTextRightMargin;

			public static int cBottomAtgMargin;

			public static int cMarkRightMargin;
		}
	}
#endif

	public partial class TAuditStepFrame : TFrame, IMEPView, IMEPModelNotification
	{
		public TImageList ImageList;

		public TPanel MainTopPanel;

		public TPanel TopPanel;

		public TPanel AccountCompilation_Panel;

		public TButton NewAuditStepButton;

		public TButton DeleteAuditStepButton;

		public TButton ToggleSelectionButton;

		public TButton GetFarStepButton;

		public TButton UpButton;

		public TButton DownButton;

		public TButton ConnectSelectionQueriesButton;

		public TPanel Panel1;

		public TShape LineShape;

		public TLabel ProgrammeLabel;

		public TLabel Label2;

		public TLabel Label3;

		public TLabel Label4;

		public TShape Shape2;

		public TLabel AccountCompilation_Label;

		public TComboBox ProgrammeComboBox;

		public TComboBox FulFillComboBox;

		public TComboBox MarkComboBox;

		public TPanel Panel2;

		public TImage Image1;

		public TImage Image2;

		public TImage Image3;

		public TImage Image4;

		public TLabel InfoNothingLabel;

		public TLabel InfoTemplateLabel;

		public TLabel InfoForcedLabel;

		public TLabel InfoErrorLabel;

		public TLabel Label1;

		public TLabel Label5;

		public TLabel Label10;

		public TLabel Label11;

		public TImage Image5;

		public TLabel Label8;

		public TLabel Label12;

		public TListBox StepsListBox;

		public TPanel MiddleLine_Panel;

		public TModelManager TmpModelManager;

		public TView View1;

		public TPanel StepPanel;

		public TPanel SelectedStepHeaderPanel;

		public TScrollBox StepScrollBox;

		public TLabel Label6;

		public TLabel Label7;

		public TLabel Label9;

		public TMvLabel TimeOfControlTextMvLabel;

		public TRadioButton ManuallyRadioButton;

		public TMvEndless TimeOfControlMvEndless;

		public TEdit HeaderEdit;

		public TMemo DescriptionMemo;

		public TCheckListBox FulFilledCheckListBox;

		public TMvCheckBox TimeOfControlMvCheckBox;

		public TStrMvEdit PeriodStrMvEdit;

		public TRadioButton ObligatoryRadioButton;

		public TRadioButton ExtendedRadioButton;

		public TCheckListBox PostConnectionsCheckListBox;

		public TStrMvEdit AmountStrMvEdit;

		public TImageList ImageList1;

		public TPaintBox PaintBox;

		public TButton UpdateAuditButton;

		public TMvLinkLabel MvLinkLabel1;

		public TRadioButton AnalyticRadioButton;

		public TRadioButton TestRadioButton;

		[Browsable(false)]
		public string Post
		{
			get
			{
				return this.FPost;
			}

			[param: In]
			set
			{
				this.SetPost(value);
			}
		}

		public void PostConnectionsCheckListBoxClickCheck(object Sender)
		{
			int Index = this.PostConnectionsCheckListBox.ItemIndex;
			if (Index != -1)
			{
				// FPostConnections is filled in the same order as the check list (see
				// UpdateSelectedStepsViewData), so the list index maps straight to a connection.
				// The model string is rebuilt after every click.
				this.FPostConnections[Index].Checked = this.PostConnectionsCheckListBox.get_Checked(Index);
				this.FActiveStepModel.PostConnections = this.FPostConnections.MakeCommaList();
			}
		}

		public void ProgrammeComboBoxChange(object Sender)
		{
			// Unlocks first so that the refresh calls below can run with controls enabled. Access
			// is then checked again at the end, and the lock is set from the result.
			this.FLocked = false;
			this.Post = this.FPostList.get_Strings(this.ProgrammeComboBox.ItemIndex);
			this.FActivePostModel = TAuditStepHandler.FindAuditPostModel(this.FAppStorageUnit, this.FPost, 1);
			AuditSRUApp.AuditApp.ActiveStorageUnit.LastVisitedPost = this.FPost;
			string PeriodNumber = null;
			this.TimeOfControlMvEndless.Enabled = TPostHandler.PostHasTimeOfControl(this.FPost, out PeriodNumber);
			this.TimeOfControlMvEndless.Visible = this.TimeOfControlMvEndless.Enabled;
			// Re-applying the maximized state picks the 290 or 175 height to suit whether the new
			// item has a time-of-control grid.
			if (this.SelectedStepPanelMaximized()) this.SetSelectedStepPanelMaximized(true);
			this.UpdateGoalList();
			this.FulFillComboBoxChange(Sender);
			this.SelectFirstRow();
			this.StepScrollBox.Invalidate();
			AuditStorageUnit.TAuditStorageUnit AuditStorage = (object)this.FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit;
			TItemMd TreeModel = AuditStorage.GetTreeModel(false);
			// Editing needs both access to this item's form and the file not being locked by the
			// user.
			this.FLocked = !(AuditStorage.AuditManager.AccessManager.HasAccess(TMvFormItemMd.FindGuidFromFormId(this.FPost, TreeModel)) && !AuditStorage.UserHasLockedFile);
			this.LockHandle();
			this.ProgrammeComboBox.Enabled = true;
		}

		public void StepsListBoxMeasureItem(TWinControl Control, int Index, ref int Height)
		{
			Height = this.PrintOrCalcHeight(Control, true, Index, Types.Rect(0, 0, 0, 0), default(TOwnerDrawState));
		}

		public void StepsListBoxDrawItem(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State)
		{
			this.PrintOrCalcHeight(Control, false, Index, Rect, State);
		}

		public void StepsListBoxClick(object Sender)
		{
			if (this.StepsListBox.ItemIndex >= 0)
			{
				this.FNewStepModel = null;
				this.UpdateSelectedStepsViewData();
				this.SetButtonStatus();
			}
		}

		public void ToggleSelectionButtonClick(object Sender)
		{
			this.ToggleActiveOnSelectedStep(true);
		}

		public void StepsListBoxMouseDown(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			// Only a click inside the status icon box at the top-left of a row toggles the step,
			// and it does not move to the next step. Clicks elsewhere just select.
			int Index = this.StepsListBox.ItemAtPos(Types.Point(X, Y), true);
			TRect R = this.StepsListBox.ItemRect(Index);
			if (Y > R.Top + 1 && Y < R.Top + 1 + this.FScaledImageList.Height && X > R.Left + 1 && X < R.Left + 1 + this.FScaledImageList.Width) this.ToggleActiveOnSelectedStep(false);
		}

		/// <summary>
		/// Returns the nearest step row before I, skipping header rows, or -1 if there is none.
		/// </summary>
		public int FindPrevStep(int I)
		{
			int Result = (-1);
			int J = I - 1;
			if (J >= 0)
			{
				do
				{
					if (!((this.FList.get_Items(J) as TRow).StepModel == null))
					{
						Result = J;

						break;
					}

					J--;
				}
				while (J != -1);
			}

			return Result;
		}

		public int FindNextStep(int I)
		{
			int Result = (-1);
			for (int J = I; J <= this.FList.Count - 1; J++)
			{
				if (!((this.FList.get_Items(J) as TRow).StepModel == null))
				{
					Result = J;
					break;
				}
			}

			return Result;
		}

		public void DeleteAuditStepButtonClick(object Sender)
		{
			int NewIndex = 0;
			this.FNewStepModel = null;
			int I = this.StepsListBox.ItemIndex;
			if (I >= 0)
			{
				TStepMd TmpStepModel = (this.FList.get_Items(this.StepsListBox.ItemIndex) as TRow).StepModel;
				this.DeleteAuditStep(TmpStepModel, true);
				// Prefers the previous step, then the next one, so the selection never lands on a
				// header row.
				NewIndex = this.FindPrevStep(I);
				if (NewIndex == (-1)) NewIndex = this.FindNextStep(I);
				if (NewIndex != (-1)) this.StepsListBox.ItemIndex = NewIndex;
				this.UpdateSelectedStepsViewData();
			}
		}

		public void NewAuditStepButtonClick(object Sender)
		{
			if (!this.SelectedStepPanelMaximized()) this.SetSelectedStepPanelMaximized(true);
			TStepMd Model = null;
			string PeriodNumber = null;
			TMd AuditStepModelList = TAuditStepHandler.FindAuditStepListModelUnderPost(this.FAppStorageUnit, this.FPost, 1);
			if (AuditStepModelList != null)
			{
				// A new step starts as forced to the working papers, with empty texts.
				Model = new TStepMd(TAuditBasic.CreateGUID(false), "", "", "", TActiveStages.asForcedToWorkpaper, "", "", "", false, false, false);
				// Remembered so the filter in KeepAuditStepFilter never hides the new step while
				// it is still empty.
				this.FNewStepModel = Model;
				// For items without time-of-control the step gets one when entry, using the
				// PeriodNumber returned by the check.
				if (!TPostHandler.PostHasTimeOfControl(this.FPost, out PeriodNumber))
				{
					if (Model.WhenListCount() == 0) Model.AddWhen(new TWhen(Model, PeriodNumber, "", "", "", 0, "", false));
				}

				TMvUtil.AddModel(this.FAppStorageUnit, AuditStepModelList, Model);
				this.UpdateStepList();
				int I = this.FindIndexOfStepModel(Model);
				if (I >= 0) this.StepsListBox.ItemIndex = I;
				this.StepsListBoxClick(null);
				this.StepsListBox.Invalidate();
				this.SetButtonStatus();
				this.HeaderEdit.SetFocus();
			}
		}

		/// <summary>
		/// Writes the editor fields back into the active step. Moving into or out of the manual
		/// review type also changes Active. A manual step never stays at asTemplate, and leaving
		/// manual resets it to asTemplate, so the template rules decide again.
		/// </summary>
		public void Apply()
		{
			if (this.FActiveStepModel != null)
			{
				this.FActiveStepModel.Header = this.HeaderEdit.Text;
				this.FActiveStepModel.Text = this.DescriptionMemo.Text;
				if (this.ObligatoryRadioButton.Checked)
				{
					if (this.FActiveStepModel.ReviewType == TReviewType.rtManually) this.FActiveStepModel.Active = TActiveStages.asTemplate;
					this.FActiveStepModel.ReviewType = TReviewType.rtObligatory;
				}
				else if (this.ManuallyRadioButton.Checked)
				{
					this.FActiveStepModel.ReviewType = TReviewType.rtManually;
					if (this.FActiveStepModel.Active == TActiveStages.asTemplate) this.FActiveStepModel.Active = TActiveStages.asForcedToWorkpaper;
				}
				else if (this.AnalyticRadioButton.Checked)
				{
					if (this.FActiveStepModel.ReviewType == TReviewType.rtManually) this.FActiveStepModel.Active = TActiveStages.asTemplate;
					this.FActiveStepModel.ReviewType = TReviewType.rtAnalytic;
				}
				else if (this.TestRadioButton.Checked)
				{
					if (this.FActiveStepModel.ReviewType == TReviewType.rtManually) this.FActiveStepModel.Active = TActiveStages.asTemplate;
					this.FActiveStepModel.ReviewType = TReviewType.rtTest;
				}
				else
				{
					if (this.FActiveStepModel.ReviewType == TReviewType.rtManually) this.FActiveStepModel.Active = TActiveStages.asTemplate;
					this.FActiveStepModel.ReviewType = TReviewType.rtExtended;
				}

				this.UpdateFulFilledInStep(this.FulFilledCheckListBox);
				// The header or text may have changed length, so the row height is measured again.
				this.ForceRecalcHeightOfActiveRow();
				this.StepsListBox.Invalidate();
			}
		}

		/// <summary>
		/// Rebuilds the selected list item so its height is measured again. Needs ItemIndex &gt;=
		/// 0; with no selection the Delete call gets -1.
		/// </summary>
		public void ForceRecalcHeightOfActiveRow()
		{
			int I = this.StepsListBox.ItemIndex;
			this.StepsListBox.Items.Delete(I);
			// Deleting and re-adding the item at the same index is what makes the owner-drawn list
			// box call MeasureItem again, so the row gets a new height after its text changed.
			// When the removed item was the last one, Insert at Count is replaced by Add.
			if (I == this.StepsListBox.Count) this.StepsListBox.Items.Add(""); else this.StepsListBox.Items.Insert(I, "");
			this.StepsListBox.ItemIndex = I;
		}

		public void FulFilledCheckListBoxClick(object Sender)
		{
			int I_I = this.FulFilledCheckListBox.ItemIndex;
			if (Math.InRange(I_I, 0, this.FulFilledCheckListBox.Items.Count - 1))
			{
				// In single-choice mode (FMult false), checking one assertion clears all the
				// others.
				if (this.FulFilledCheckListBox.get_Checked(I_I) && !(this.FMult))
				{
					for (int I = 0; I <= this.FulFilledCheckListBox.Count - 1; I++)
					{
						if (this.FulFilledCheckListBox.get_Checked(I) && I_I != I) this.FulFilledCheckListBox.set_Checked(I, false);
					}
				}

				this.HeaderEditExit(null);
			}
		}

		public void FulFillComboBoxChange(object Sender)
		{
			this.UpdateInformation();
			this.UpdateSelectedStepsViewData();
			this.SetButtonStatus();
			this.SelectFirstRow();
		}

		public void UpButtonClick(object Sender)
		{
			TIndLstMd AuditStepModelList = null;
			int activeIdx = 0;
			// One handler serves both buttons: Down moves +1, Up moves -1.
			int Offs = Math.IfThen(object.Equals(Sender, DownButton), 1, (-1));
			if (this.FActiveStepModel != null)
			{
				AuditStepModelList = (TIndLstMd)(object)(TAuditStepHandler.FindAuditStepListModelUnderPost(this.FAppStorageUnit, this.FPost, 1));
				if (AuditStepModelList != null)
				{
					int I = AuditStepModelList.IndexOf(this.FActiveStepModel);
					// Moves the step in the model list. The list box index is then shifted by the
					// same offset, which assumes the neighbouring row is a step (SetButtonStatus
					// enforces this when grouping is on).
					AuditStepModelList.Move(I, I + Offs, true);
					activeIdx = this.StepsListBox.ItemIndex;
					this.UpdateStepList();
					this.StepsListBox.ItemIndex = activeIdx + Offs;
					this.StepsListBox.Invalidate();
					this.SetButtonStatus();
				}
			}
		}

		public void GetFarStepButtonClick(object Sender)
		{
			this.SetButtonStatus();
		}

		public void DoShowHint(ref string HintStr, ref bool CanShow, ref THintInfo HintInfo)
		{
			if (object.Equals(HintInfo.HintControl, this.StepsListBox))
			{
				HintInfo.HideTimeout = 7000;
				HintInfo.HintPos = this.StepsListBox.ClientToScreen(this.StepsListBox.ItemRect(this.StepsListBox.ItemIndex).BottomRight);
			}
		}

		public void StepScrollBoxExit(object Sender)
		{
		}

		public void DescriptionMemoDblClick(object Sender)
		{
			TMemo Memo = (TMemo)Sender;
			string TmpValue = Memo.Text;
			TMvMemoEditForm.__nc95882dab095eb541ceb7056 Options = TMvMemoEditForm.__nc95882dab095eb541ceb7056.__nb235c1e93c71e7796b98d39c;
			bool ReadOnly = Memo.ReadOnly || !Memo.Enabled;
			if (TMvMemoEditForm.CreateModal(Options, ReadOnly, ref TmpValue)) Memo.Text = TmpValue;
		}

		public void HeaderEditExit(object Sender)
		{
			if (this.FActiveStepModel != null)
			{
				string OldPostTypeRef = this.FActiveStepModel.PostTypeRefs;
				this.Apply();
				// When grouped, changed assertion links move the step under other headers, so the
				// list is rebuilt and the step is found again.
				if (this.FSort && !(OldPostTypeRef == this.FActiveStepModel.PostTypeRefs))
				{
					this.UpdateStepList();
					this.StepsListBox.ItemIndex = this.FindIndexOfStepModel(this.FActiveStepModel);
					this.SetButtonStatus();
				}
			}

			((AuditStorageUnit.TAuditStorageUnit)(object)this.FAppStorageUnit).UpdatedTreeStatusNeeded = true;
		}

		public void TimeOfControlMvEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
		{
		}

		public void StepsListBoxDblClick(object Sender)
		{
			if (this.StepsListBox.ItemIndex >= 0)
			{
				TRow Row = this.FList.get_Items(this.StepsListBox.ItemIndex) as TRow;
				if (Row.StepModel != null)
				{
					string TmpValue = Row.StepModel.Text;
					if (TMvMemoEditForm.CreateModal(TMvMemoEditForm.__nc95882dab095eb541ceb7056.__nb235c1e93c71e7796b98d39c, this.DescriptionMemo.ReadOnly, ref TmpValue))
					{
						Row.StepModel.Text = TmpValue;
						this.DescriptionMemo.Text = TmpValue;
						this.ForceRecalcHeightOfActiveRow();
						this.StepsListBox.Invalidate();
					}
				}
			}
		}

		public void ConnectSelectionQueriesButtonClick(object Sender)
		{
			TAuditStepSelectionQueriesForm.ShowDlg(TAuditStepSelectionQueriesForm.tx.cav, this.FAppStorageUnit, this.FPost, AuditSRUApp.AuditApp.IsSystemTemplateMode);
		}

		public void PaintBoxClick(object Sender)
		{
			this.SetSelectedStepPanelMaximized(!this.SelectedStepPanelMaximized());
		}

		public void PaintBoxPaint(object Sender)
		{
			this.FScaledImageList1.Draw((Sender as TPaintBox).Canvas, 2, 1, Math.IfThen(this.SelectedStepPanelMaximized(), 0, 1), true);
		}

		public void UpdateAuditButtonClick(object Sender)
		{
			if (TUpdateAuditForm.ShowDlg(TUpdateAuditForm.ne.buf, this.FModel, this.FAppStorageUnit, this.Post)) TNavigationViewServices.NavigationView.SetDefaultPage();
		}

		public void Inherent_risk_MvLinkLabelClick(object Sender)
		{
			AuditSRUApp.AuditApp.EnqueueCommand("BrowseBackCommand");
		}

		public void FulFilledCheckListBoxDrawItem(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State)
		{
			TCanvas LCanvas = ((TCheckListBox)(object)Control).Canvas;
			// -16777211 is a system colour value with the high bit set, which is how VCL encodes
			// system colours.
			if ((State & TOwnerDrawState.odSelected) != 0) LCanvas.Brush.Color = TColorStyle.GetEndlessActiveRowColor(TColorStyle.hg.bom); else LCanvas.Brush.Color = TColor.clWindow;
			LCanvas.FillRect(Rect);
			TCheckListBox CheckListBox = (TCheckListBox)(object)Control;
			CheckListBox.Canvas.Font.Color = 0;
			// DrawTextBiDiModeFlags adjusts the flags for right-to-left layouts. The 2 px indent
			// is applied on the side that fits the reading direction.
			int TextFlags = CheckListBox.DrawTextBiDiModeFlags(2084);
			if (!(CheckListBox.UseRightToLeftAlignment())) Rect.Left = Rect.Left + 2; else Rect.Right = Rect.Right - 2;
			IntPtr DC = CheckListBox.Canvas.Handle;
			string Text = CheckListBox.Items.get_Strings(Index);
			Windows.DrawText(DC, Text, Text != null ? Text.Length : 0, ref Rect, (uint)TextFlags);
		}

		public void TimeOfControlMvCheckBoxClick(object Sender)
		{
			this.HeaderEditExit(this);
		}

		internal void InitPost()
		{
			// Takes the last item from the model. If it is no longer in the list, it falls back to
			// the first item. ProgrammeComboBoxChange then does the full refresh.
			this.FPost = ((TMvAuditStepModel)(this.FModel)).Post;
			AuditSRUApp.AuditApp.ActiveStorageUnit.LastVisitedPost = this.FPost;
			this.FActivePostModel = TAuditStepHandler.FindAuditPostModel(this.FAppStorageUnit, this.FPost, 1);
			this.ProgrammeComboBox.ItemIndex = this.FPostList.IndexOf(this.FPost);
			if (this.ProgrammeComboBox.ItemIndex < 0 && this.ProgrammeComboBox.Items.Count > 0)
			{
				this.ProgrammeComboBox.ItemIndex = 0;
				this.Post = this.FPostList.get_Strings(0);
				this.FActivePostModel = TAuditStepHandler.FindAuditPostModel(this.FAppStorageUnit, this.FPost, 1);
			}

			this.ProgrammeComboBoxChange(null);
			this.MarkComboBox.ItemIndex = 0;
			this.SetButtonStatus();
			TNavigationViewServices.NavigationView.ActiveItem = null;
			AuditSRUApp.NewMainForm.HeaderText = AuditSRUApp.AuditApp.GetResourceValue(AuditAppUnit.TResourceId.ridAuditStepViewCaption);
		}

		internal int FindIndexOfStepModel(TStepMd StepModel)
		{
			int Result = (-1);
			for (int I = 0; I <= this.FList.Count - 1; I++)
			{
				if (object.Equals((this.FList.get_Items(I) as TRow).StepModel, StepModel))
				{
					Result = I;
					break;
				}
			}

			return Result;
		}

		internal void UpdateProgrammeList(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			this.ProgrammeComboBox.Clear();
			this.FPostList.Clear();
			// FPostList holds the item ids in the same order as the combo entries, so a combo
			// index maps straight to an id.
			TMd TmpAuditPostList = TAuditStepHandler.FindAuditPostList(this.FAppStorageUnit, 1);
			for (int I = 0; I <= TmpAuditPostList.ModelCount() - 1; I++)
			{
				TMd Md = TmpAuditPostList.GetModel(I);
				string Post = Md.Id;
				this.FPostList.Add(Post);
				this.ProgrammeComboBox.Items.Add(TAccountConnections.GetVisualPostAndName(this.FAppStorageUnit, Post));
			}
		}

		internal void UpdateGoalList()
		{
			this.FulFillComboBox.Items.Clear();
			// Index 0 is the "all" entry, so assertion n sits at combo index n+1. UpdateStepList
			// subtracts 1 for this reason.
			this.FulFillComboBox.Items.Add("Alla");
			TMd PostTypeModel = TAuditStepHandler.FindPostTypeModel(this.FAppStorageUnit, this.FPost, 1);
			if (PostTypeModel != null)
			{
				for (int I = 0; I <= PostTypeModel.ModelCount() - 1; I++)
				{
					string Written = ((TShortStrMd)(PostTypeModel.GetModel(I))).ShortValue;
					if (!string.IsNullOrEmpty(Written)) Written = " [" + Written + "]";
					this.FulFillComboBox.Items.Add(((TShortStrMd)(PostTypeModel.GetModel(I))).Value + Written);
				}

				this.FulFillComboBox.ItemIndex = 0;
			}
		}

		internal void UpdateFulFilledInStep(TCheckListBox List)
		{
			int Ofs = 0;
			// For version 101 templates on account items, the check list skips the first 6
			// assertion models, so the list index is shifted by 6 to reach the model.
			if (TAuditStepHandler.GetAuditStepVersion(this.FAppStorageUnit) == TAuditStepTempVersion.astvVer101) if (TAccountManager.GetPostAccountType(TAccountManager.hp.bov, this.FAppStorageUnit, this.FPost) == TPostAccountType.pacBalance) Ofs = 6; else Ofs = 0; else Ofs = 0;
			TMd Md = null;
			string PostTypeRef = "";
			Md = TAuditStepHandler.FindPostTypeModel(this.FAppStorageUnit, this.FPost, 1);
			for (int I = 0; I <= List.Count - 1; I++)
			{
				if (List.get_Checked(I))
				{
					if (!(PostTypeRef == "")) PostTypeRef = PostTypeRef + ",";
					PostTypeRef = PostTypeRef + ((TShortStrMd)(Md.GetModel(I + Ofs))).Id;
				}
			}

			this.FActiveStepModel.PostTypeRefs = PostTypeRef;
		}

		internal void GetModelsFulFilledToStepView(TCheckListBox List)
		{
			int I = 0;
			TMd Md = null;
			string PostTypeRef = null;
			List.Items.Clear();
			Md = TAuditStepHandler.FindPostTypeModel(this.FAppStorageUnit, this.FPost, 1);
			for (int J = 0; J <= Md.ModelCount() - 1; J++)
			{
				if (TBaseCountryAppUtils.CheckACtoPostInRange(TBaseCountryAppUtils.ff.bml, this.FPost, ((TShortStrMd)(Md.GetModel(J))).Id))
				{
					string Written = ((TShortStrMd)(Md.GetModel(J))).ShortValue;
					if (!string.IsNullOrEmpty(Written)) Written = " [" + Written + "]";
					string Post = ((TShortStrMd)(Md.GetModel(J))).Value;
					List.Items.Add(Post + Written);
					PostTypeRef = ((TShortStrMd)(Md.GetModel(J))).Id;
					List.set_Checked(I, TAuditStepHandler.ExistInList(TAuditStepHandler.hk.boq, PostTypeRef, this.FActiveStepModel.PostTypeRefs));
					I += 1;
				}
			}
		}

		internal void UpdateStepList()
		{
			TStepMd AStepModel = null;
			TMd TmpAuditSteps = null;
			TObjectList List = null;
			// Gives "" for the "all" entry (index -1) or an out-of-range index, and then no
			// assertion filter is applied.
			string FulFilledRef = this.GetModelsFulFilledRefFromIndex(this.FulFillComboBox.ItemIndex - 1);
			this.FList.Clear();
			this.StepsListBox.Items.Clear();
			TmpAuditSteps = TAuditStepHandler.FindAuditStepListModelUnderPost(this.FAppStorageUnit, this.FPost, 1);
			if (TmpAuditSteps != null)
			{
				if (this.FSort)
				{
					// Grouped mode: every assertion header is added first and each step is placed
					// under each header it is linked to, so one step can appear more than once.
					// Steps without links go to the top. Empty headers are removed afterwards.
					this.InsertHeaderRows();
					for (int I = 0; I <= TmpAuditSteps.ModelCount() - 1; I++)
					{
						AStepModel = (TStepMd)(TmpAuditSteps.GetModel(I));
						if (this.KeepAuditStepFilter(AStepModel, FulFilledRef))
						{
							List = TAuditStepHandler.FindPostTypeRefsModelList(this.FAppStorageUnit, this.FPost, AStepModel.PostTypeRefs, 1);
							try
							{
								if (List.Count == 0)
								{
									this.FList.Insert(0, new TRow("", AStepModel));
									this.StepsListBox.Items.Insert(0, "");
								}
								else
								{
									for (int J = 0; J <= List.Count - 1; J++)
									{
										this.InsertStepUnderHeader((List.get_Items(J) as TShortStrMd).Value, AStepModel);
									}
								}
							}
							finally
							{
								object TmpObject = List;
								// The list returned by the lookup is owned here and freed, even if
								// inserting throws.
								SysUtils.FreeAndNil(ref TmpObject);
								List = TmpObject as TObjectList;
							}
						}
					}

					this.RemoveEmptyHeaderRows();
				}
				else
				{
					for (int I = 0; I <= TmpAuditSteps.ModelCount() - 1; I++)
					{
						AStepModel = (TStepMd)(TmpAuditSteps.GetModel(I));
						if (this.KeepAuditStepFilter(AStepModel, FulFilledRef))
						{
							this.FList.Add(new TRow("", AStepModel));
							this.StepsListBox.Items.Add("");
						}
					}
				}
			}
		}

		internal void UpdateTimeOfControlList(TStepMd StepModel)
		{
			TMd ListModel = default(TMd);
			TColMd Col = default(TColMd);

			if (StepModel != null)
			{
				// Builds a temporary grid with one row per when entry of the template. Its check,
				// period and amount cells read and write the active step through the virtual
				// callbacks, keyed by the when model stored in VirtualData.
				this.TmpModelManager.Model = new TGridMd("tmp");
				Col = new TColMd("on", new TBoolMd("", false, true));
				((TBoolMd)Col.DefaultValue).OnVirtualGetData += new TGetBoolValueEvent(this.GetChecked);
				((TBoolMd)Col.DefaultValue).OnVirtualSetData += new TSetBoolValueEvent(this.SetChecked);
				this.TmpModelManager.AddModel(this.TmpModelManager.Model, Col);
				Col = new TColMd("text", new TStrMd("", ""));
				this.TmpModelManager.AddModel(this.TmpModelManager.Model, Col);
				Col = new TColMd("period", new TStrMd("", ""));
				((TStrMd)Col.DefaultValue).OnVirtualGetData += new TGetStrValueEvent(this.GetPeriodNumber);
				((TStrMd)Col.DefaultValue).OnVirtualSetData += new TSetStrValueEvent(this.SetPeriodNumber);
				this.TmpModelManager.AddModel(this.TmpModelManager.Model, Col);
				Col = new TColMd("amount", new TStrMd("", ""));
				((TStrMd)Col.DefaultValue).OnVirtualGetData += new TGetStrValueEvent(this.GetAmountPost);
				((TStrMd)Col.DefaultValue).OnVirtualSetData += new TSetStrValueEvent(this.SetAmountPost);
				this.TmpModelManager.AddModel(this.TmpModelManager.Model, Col);
				ListModel = TMvUtil.GetModel(this.FAppStorageUnit, "/root/years[1]/", "audit-template/when-list");
				if (ListModel != null)
				{
					for (int I = 0; I <= ListModel.ModelCount() - 1; I++)
					{
						TWhen TmpWhen = FindWhenOrNull(StepModel, ListModel.GetModel(I).Id);
						((TGridMd)this.TmpModelManager.Model).AddRow();
						(((TGridMd)this.TmpModelManager.Model).GetModel(0).GetModel(I) as TBoolMd).VirtualData = ListModel.GetModel(I);
						(((TColMd)((TGridMd)this.TmpModelManager.Model).GetModel(1))[I] as TStrMd).Value = ((TShortStrMd)(ListModel.GetModel(I))).Value;
						(((TGridMd)this.TmpModelManager.Model).GetModel(2).GetModel(I) as TStrMd).VirtualData = ListModel.GetModel(I);
						(((TGridMd)this.TmpModelManager.Model).GetModel(3).GetModel(I) as TStrMd).VirtualData = ListModel.GetModel(I);
					}
				}
			}
			else this.TmpModelManager.Model = null;
			// The bound controls are reconnected so they pick up the new temporary model, or no
			// model when it is null.
			this.TimeOfControlMvCheckBox.ReconnectToView(null);
			this.TimeOfControlTextMvLabel.ReconnectToView(null);
			this.PeriodStrMvEdit.ReconnectToView(null);
			this.AmountStrMvEdit.ReconnectToView(null);
		}

		internal string GetModelsFulFilledRefFromIndex(int Index)
		{
			TMd Md = null;
			string Result = "";
			Md = TAuditStepHandler.FindPostTypeModel(this.FAppStorageUnit, this.FPost, 1);
			if (Index >= 0 && Index < Md.ModelCount()) Result = ((TShortStrMd)(Md.GetModel(Index))).Id;
			return Result;
		}

		internal void UpdateSelectedStepsViewData()
		{
			int I = this.StepsListBox.ItemIndex;
			TStepMd TmpStepModel = default(TStepMd);
			if (I >= 0) TmpStepModel = (this.FList.get_Items(I) as TRow).StepModel; else TmpStepModel = null;
			if (I < 0 || (this.FList.get_Items(I) as TRow).StepModel == null)
			{
				this.FActiveStepModel = null;
				this.HeaderEdit.Text = "";
				this.HeaderEdit.Enabled = false;
				this.DescriptionMemo.Text = "";
				this.DescriptionMemo.Enabled = false;
				this.FulFilledCheckListBox.Items.Clear();
				this.FulFilledCheckListBox.Enabled = false;
				this.PostConnectionsCheckListBox.Clear();
				this.UpdateTimeOfControlList(null);
				this.TimeOfControlMvEndless.Enabled = false;
				this.StepsListBox.ShowHint = true;
				this.StepsListBox.Hint = "Rubrikrad";
			}
			else
			{
				// The editors are filled only when the selection moves to another step, so
				// reselecting the same step does not throw away text still being edited.
				if (!object.Equals(TmpStepModel, this.FActiveStepModel))
				{
					this.FActiveStepModel = (this.FList.get_Items(I) as TRow).StepModel;
					this.HeaderEdit.Text = this.FActiveStepModel.Header;
					this.HeaderEdit.Enabled = true;
					this.DescriptionMemo.Text = this.FActiveStepModel.Text;
					this.DescriptionMemo.Enabled = true;
					this.DescriptionMemo.Enabled = true;
					this.GetModelsFulFilledToStepView(this.FulFilledCheckListBox);
					this.FulFilledCheckListBox.Enabled = true;
					this.UpdateTimeOfControlList(this.FActiveStepModel);
					string PeriodNumber = null;
					this.TimeOfControlMvEndless.Enabled = TPostHandler.PostHasTimeOfControl(this.FPost, out PeriodNumber);
					if (this.FActiveStepModel.Active == TActiveStages.asOff || this.FActiveStepModel.Active == TActiveStages.asTemplate && !(TAuditStepHandler.FindAuditPostModel(this.FAppStorageUnit, this.FPost, 1).KeepAuditStepFilter(this.FActiveStepModel)))
					{
						this.StepsListBox.ShowHint = true;
						this.StepsListBox.Hint = "Markerad åtgärd visas ej i arbetsprogrammet. För att se åtgärden i arbetsprogrammet klickar du i kryssfältet till vänster om åtgärden eller använd knappen \"Markera\".";
					}
					else this.StepsListBox.ShowHint = false;
					// Click handlers are detached while the radio buttons are set from the model,
					// so setting them does not call HeaderEditExit and write back into the step.
					this.AnalyticRadioButton.OnClick = null;
					this.ObligatoryRadioButton.OnClick = null;
					this.ExtendedRadioButton.OnClick = null;
					this.ManuallyRadioButton.OnClick = null;
					this.TestRadioButton.OnClick = null;
					this.ObligatoryRadioButton.Checked = this.FActiveStepModel.ReviewType == TReviewType.rtObligatory;
					this.ExtendedRadioButton.Checked = this.FActiveStepModel.ReviewType == TReviewType.rtExtended;
					this.ManuallyRadioButton.Checked = this.FActiveStepModel.ReviewType == TReviewType.rtManually;
					// Analytic and test can only show as checked for version 101 templates. On
					// other versions no radio button is checked for those types.
					this.AnalyticRadioButton.Checked = (this.FActiveStepModel.ReviewType == TReviewType.rtAnalytic && TAuditStepHandler.GetAuditStepVersion(this.FAppStorageUnit) == TAuditStepTempVersion.astvVer101);
					this.TestRadioButton.Checked = (this.FActiveStepModel.ReviewType == TReviewType.rtTest && TAuditStepHandler.GetAuditStepVersion(this.FAppStorageUnit) == TAuditStepTempVersion.astvVer101);
					this.ObligatoryRadioButton.OnClick = new TNotifyEvent(this.HeaderEditExit);
					this.ExtendedRadioButton.OnClick = new TNotifyEvent(this.HeaderEditExit);
					this.ManuallyRadioButton.OnClick = new TNotifyEvent(this.HeaderEditExit);
					this.AnalyticRadioButton.OnClick = new TNotifyEvent(this.HeaderEditExit);
					this.TestRadioButton.OnClick = new TNotifyEvent(this.HeaderEditExit);
					this.PostConnectionsCheckListBox.Clear();
					this.FPostConnections = new TPostConnections(this.FAppStorageUnit, this.FActiveStepModel.PostConnections);
					for (int J = 0; J <= this.FPostConnections.PostConnectionCount - 1; J++)
					{
						TPostConnection PostConnection = this.FPostConnections[J];
						this.PostConnectionsCheckListBox.Items.Add(PostConnection.PostAndCaption);
						this.PostConnectionsCheckListBox.set_Checked(J, PostConnection.Checked);
					}
				}
			}
		}

		internal void UpdateInformation()
		{
			TPostTypeMd PostTypeModel = TAuditStepHandler.FindPostTypeModel(this.FAppStorageUnit, this.FPost, 1);
			this.FSort = PostTypeModel.Sort;
			this.FMult = PostTypeModel.Multiple;
			this.UpdateStepList();
			if (this.ProgrammeComboBox.ItemIndex != -1) this.ProgrammeLabel.Caption = this.ProgrammeComboBox.Items.get_Strings(this.ProgrammeComboBox.ItemIndex); else this.ProgrammeLabel.Caption = "";
		}

		/// <summary>
		/// Measures one row when Calc is true, or paints it into R when Calc is false. Both paths
		/// run the same font and wrap steps, so the measured height matches the painted one. Header
		/// rows (StepModel null) are bold 10 pt plus the vertical margins. Step rows are a bold 8
		/// pt header line, at least as tall as the status icon, plus the wrapped text, plus the
		/// bottom margin, capped at DPX(255).
		/// </summary>
		internal int PrintOrCalcHeight(TWinControl Control, bool Calc, int RowIndex, TRect R, TOwnerDrawState State)
		{
			TCanvas LCanvas = default(TCanvas);
			TRow Row = default(TRow);
			int Result = 0;
			TBitmap Bitmap = default(TBitmap);
			TRect Rec = default(TRect);
			ushort Format = 0;
			TColor TmpColor = default(TColor);
			string Tmp = null;
			// A rect taller than DPX(254) can only come from a row whose height hit the DPX(255)
			// cap, so its text is treated as cut off and gets the "..." marker.
			bool ClipUnderText = R.Bottom - R.Top > this.DPX(254);
			Row = this.FList.get_Items(RowIndex) as TRow;
			LCanvas = ((TListBox)Control).Canvas;
			if (!Calc)
			{
				if ((State & TOwnerDrawState.odSelected) != 0)
				{
					LCanvas.Brush.Color = TColorStyle.GetEndlessActiveRowColor(TColorStyle.hg.bom);
					LCanvas.Font.Color = 0;
				}

				LCanvas.FillRect(R);
			}

			LCanvas.Font.Name = "Arial";
			if (Row.StepModel == null)
			{
				LCanvas.Font.Style = LCanvas.Font.Style | TFontStyles.fsBold;
				LCanvas.Font.Height = this.FontHeight(10);
				Result = LCanvas.TextHeight(Row.Header);
				Result = Result + 2 * MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cRevMalVerticalMargin;
				if (!Calc)
				{
					if ((State & TOwnerDrawState.odSelected) == 0)
					{
						TmpColor = LCanvas.Brush.Color;
						LCanvas.Brush.Color = TColor.clBtnFace;
						LCanvas.FillRect(R);
						LCanvas.TextOut(R.Left + MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cRevMalLeftMargin, R.Top + MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cRevMalVerticalMargin, Row.Header);
						LCanvas.Brush.Color = TmpColor;
					}
					else LCanvas.TextOut(R.Left + MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cRevMalLeftMargin, R.Top + MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cRevMalVerticalMargin, Row.Header);
				}

				LCanvas.Font.Style = LCanvas.Font.Style & ~TFontStyles.fsBold;
				LCanvas.Font.Height = this.FontHeight(8);
			}
			else
			{
				LCanvas.Font.Style = LCanvas.Font.Style | TFontStyles.fsBold;
				LCanvas.Font.Height = this.FontHeight(8);
				Result = LCanvas.TextHeight(Row.StepModel.Header);
				if (Result < this.FScaledImageList.Height + 1) Result = this.FScaledImageList.Height + 1;
				if (!Calc)
				{
					LCanvas.TextOut(R.Left + MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cTextLeftMargin, R.Top, Row.StepModel.Header);
					if (!(this.FSort))
					{
						Tmp = TAuditStepHandler.GetPostTypeListText(this.FAppStorageUnit, this.FPost, Row.StepModel);
						LCanvas.TextOut(R.Right - MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cTextRightMargin - LCanvas.TextWidth(Tmp), R.Top, Tmp);
					}

					Bitmap = new TBitmap();
					try
					{
						this.FScaledImageList.GetBitmap(this.GetStepImageIndex(Row.StepModel), Bitmap);
						Bitmap.Transparent = false;
						Bitmap.TransparentColor = TColor.clWhite;
						Bitmap.TransparentMode = TTransparentMode.tmFixed;
						LCanvas.Draw(R.Left + 1, R.Top + 1, Bitmap);
					}
					finally
					{
						Bitmap.Free();
					}

					Rec = Types.Rect(R.Left + MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cTextLeftMargin, R.Top + Result, R.Right - MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cTextRightMargin, R.Bottom);
				}
				else Rec = Types.Rect(MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cTextLeftMargin, 0, Control.ClientWidth - Windows.GetSystemMetrics(2) - MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cTextRightMargin, 0);
				LCanvas.Font.Style = LCanvas.Font.Style & ~TFontStyles.fsBold;
				LCanvas.Font.Height = this.FontHeight(8);
				Format = 0;
				// 1024 is the DrawText calc-rect flag: it only measures and returns the height
				// without painting. The 2576 added to it is kept the same in both paths so
				// measured and painted wrapping match.
				if (Calc) Format = 1024;
				Format = (ushort)(Format + 2576);
				// Shortens the text rect by DPX(20) and writes "..." in the space freed at the
				// bottom, showing the step text goes on past the capped row height.
				if (!Calc && ClipUnderText)
				{
					Rec.Bottom = Rec.Bottom - this.DPX(20);
					LCanvas.TextOut(Rec.Left, Rec.Bottom, "...");
				}

				Result = Result + Windows.DrawText(((TListBox)Control).Canvas.Handle, Row.StepModel.Text, -1, ref Rec, Format);
				Result = Result + MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cBottomAtgMargin;
				// Caps the row height at DPX(255). For example, at 150% scale the cap is 383 px.
				if (Result > this.DPX(255)) Result = this.DPX(255);
			}

			return Result;
		}

		internal void SelectFirstRow()
		{
			// When grouped, row 0 is a header, so the first step is at index 1.
			if (this.StepsListBox.Count > 0) this.StepsListBox.ItemIndex = 0 + (sbyte)(this.FSort ? 1 : 0); else this.StepsListBox.ItemIndex = (-1);
			this.StepsListBox.SetFocus();
			this.StepsListBoxClick(null);
		}

		internal void SetButtonStatus()
		{
			int I = this.StepsListBox.ItemIndex;
			// Up and Down need a step neighbour in the direction of the move. When grouped, a
			// header above or below blocks the move, so a step never crosses into another group.
			this.UpButton.Enabled = (I > 0 && (this.FList.get_Items(I)) is TRow && (!this.FSort || !((this.FList.get_Items(I - 1) as TRow).FStepModel == null)) && !(this.FActiveStepModel == null));
			this.DownButton.Enabled = (I > (-1) && I < this.StepsListBox.Count - 1 && (this.FList.get_Items(I)) is TRow && (!this.FSort || !((this.FList.get_Items(I + 1) as TRow).FStepModel == null)) && !(this.FActiveStepModel == null));
			this.ConnectSelectionQueriesButton.Enabled = AuditSRUApp.AuditApp.GetUseAptaDocumentation(this.FAppStorageUnit);
			this.LockHandle();
		}

		internal void SetPost([In] string Value)
		{
			this.FPost = Value;
			((TMvAuditStepModel)(this.FModel)).Post = Value;
			AuditSRUApp.AuditApp.NavigatorList.InsertItem(new TMvAuditStepDocumentNavigator(this.FAppStorageUnit.StorageUnit.Id, (TMvAuditStepModel)(this.FModel)));
		}

		internal void DeleteAuditStep(TStepMd StepModel, bool AskForPermission)
		{
			int I = 0;
			if (StepModel != null)
			{
				if (AskForPermission)
				{
					if (TMEPMessages.AskMsg(1085, SysUtils.Format("Vill du ta bort markerade åtgärder från din mall?", new object[] { StepModel.Header }), TAskMsgBtn.amYesNo) != TAskMsgResult.amOk)
					{
						return;
					}
				}

				TMvUtil.DeleteModel(this.FAppStorageUnit, StepModel.GetAddress());
				this.UpdateStepList();
				I = this.FindIndexOfStepModel(StepModel);
				if (this.StepsListBox.Count > I) this.StepsListBox.ItemIndex = I; else this.StepsListBox.ItemIndex = this.StepsListBox.Count - 1;
				this.StepsListBoxClick(null);
				this.StepsListBox.Invalidate();
				this.SetButtonStatus();
			}
		}

		internal void ToggleActiveOnSelectedStep(bool JumpToNext)
		{
			if (!this.FLocked && this.StepsListBox.ItemIndex >= 0)
			{
				TStepMd StepModel = (this.FList.get_Items(this.StepsListBox.ItemIndex) as TRow).StepModel;
				if (StepModel != null)
				{
					// Toggles whether the step shows in the working papers. A manual step switches
					// directly between Off and Forced. Other steps first try asTemplate and only
					// force the opposite state when the template rule alone does not give the
					// wanted result.
					if (StepModel.ShowOnWorkpaper(TAuditStepHandler.FindAuditPostModel(this.FAppStorageUnit, this.FPost, 1)))
					{
						// Hiding a step with notes or status asks first, because those are lost.
						if (!StepModel.NoteOrStatusExist() || TMEPMessages.AskMsg(1174, "Du har notering eller status satt på åtgärden! Om du avmarkerar den försvinner dessa. Vill du avmarkera?", TAskMsgBtn.amYesNo) == TAskMsgResult.amOk)
						{
							if (StepModel.ReviewType == TReviewType.rtManually) StepModel.Active = TActiveStages.asOff;
							else
							{
								StepModel.Active = TActiveStages.asTemplate;
								if (StepModel.ShowOnWorkpaper(TAuditStepHandler.FindAuditPostModel(this.FAppStorageUnit, this.FPost, 1))) StepModel.Active = TActiveStages.asOff;
							}
						}
					}
					else
					{
						if (StepModel.ReviewType == TReviewType.rtManually) StepModel.Active = TActiveStages.asForcedToWorkpaper;
						else
						{
							StepModel.Active = TActiveStages.asTemplate;
							if (!(StepModel.ShowOnWorkpaper(TAuditStepHandler.FindAuditPostModel(this.FAppStorageUnit, this.FPost, 1)))) StepModel.Active = TActiveStages.asForcedToWorkpaper;
						}
					}

					this.StepsListBox.Invalidate();
					if (JumpToNext) this.FindNextAuditStep();
				}
			}
		}

		internal void FindNextAuditStep()
		{
			int Index = this.StepsListBox.ItemIndex;
			if (Index >= 0)
			{
				for (int I = Index + 1; I <= this.StepsListBox.Items.Count - 1; I++)
				{
					if (!((this.FList.get_Items(I) as TRow).StepModel == null))
					{
						this.StepsListBox.ItemIndex = I;
						break;
					}
				}
			}
		}

		internal void InitVisual()
		{
			this.TopPanel.ParentBackground = false;
			this.MiddleLine_Panel.ParentBackground = false;
			this.MainTopPanel.Color = TColorStyle.GetTopPanelColor(TColorStyle.hg.bom);
			this.MiddleLine_Panel.Color = TColorStyle.GetMiddleLinePanelColor(TColorStyle.hg.bom);
			TMvEndless Endless = this.TimeOfControlMvEndless;
			Endless.Color = TColorStyle.GetMainEndlessColor(TColorStyle.hg.bom);
			Endless.ColorActiveCell = TColorStyle.GetEndlessActiveCellColor(TColorStyle.hg.bom);
			Endless.ColorActiveRow = TColorStyle.GetEndlessActiveRowColor(TColorStyle.hg.bom);
			Endless.ColorEvenRow = TColorStyle.GetEndlessEvenRowColor(TColorStyle.hg.bom);
			Endless.ColorOddRow = TColorStyle.GetEndlessOddRowColor(TColorStyle.hg.bom);
			Endless.FixedColor = TColorStyle.GetEndlessFixedColor(TColorStyle.hg.bom);
			if (TAuditStepHandler.GetAuditStepVersion(this.FAppStorageUnit) == TAuditStepTempVersion.astvVer99)
			{
				this.AnalyticRadioButton.Checked = false;
				this.AnalyticRadioButton.Visible = false;
				this.AnalyticRadioButton.Enabled = false;
				this.TestRadioButton.Checked = false;
				this.TestRadioButton.Visible = false;
				this.TestRadioButton.Enabled = false;
			}
		}

		internal void LockHandle()
		{
			this.GetFarStepButton.Enabled = !this.FLocked;
			this.NewAuditStepButton.Enabled = !this.FLocked;
			this.DeleteAuditStepButton.Enabled = !this.FLocked;
			if (this.FLocked) this.ConnectSelectionQueriesButton.Enabled = !this.FLocked;
			this.ToggleSelectionButton.Enabled = !this.FLocked;
			this.HeaderEdit.ReadOnly = this.FLocked;
			this.DescriptionMemo.ReadOnly = this.FLocked;
			this.FulFilledCheckListBox.Enabled = !this.FLocked;
			this.ObligatoryRadioButton.Enabled = !this.FLocked;
			this.ExtendedRadioButton.Enabled = !this.FLocked;
			this.ManuallyRadioButton.Enabled = !this.FLocked;
			this.AnalyticRadioButton.Enabled = !this.FLocked;
			this.TestRadioButton.Enabled = !this.FLocked;
			this.PostConnectionsCheckListBox.Enabled = !this.FLocked;
			TMvEndless Grid = this.TimeOfControlMvEndless;
			if (this.FLocked) Grid.Options = Grid.Options & ~TGridOptions.goEditing; else Grid.Options = Grid.Options | TGridOptions.goEditing;
			this.UpdateAuditButton.Enabled = !this.FLocked;
		}

		internal bool GetChecked(TBoolMd Md)
		{
			int Index = 0;
			if (this.FActiveStepModel != null) return this.FActiveStepModel.FindWhenRef((Md.VirtualData as TShortStrMd).Id, ref Index); else return false;
		}

		internal void SetChecked(TBoolMd Md, bool Value, TCheckBoxState State)
		{
			string StepRef = (Md.VirtualData as TShortStrMd).Id;
			int Index = 0;

			if (this.FActiveStepModel != null)
			{
				bool StepRefExists = this.FActiveStepModel.FindWhenRef(StepRef, ref Index);
				// Checking adds an empty when entry. Unchecking an empty entry deletes it at once.
				// An entry holding data asks whether to move that data to another time or delete
				// it.
				if (Value && !StepRefExists) this.FActiveStepModel.AddWhen(new TWhen(this.FActiveStepModel, StepRef, "", "", "", 0, "", false)); else if (!Value && StepRefExists)
				{
					bool IsAnyValueInWhenObject = this.IsAnyValueInWhen(Index);
					TMd ListModel = TMvUtil.GetModel(this.FAppStorageUnit, "/root/years[1]/", "audit-template/when-list");
					if (!IsAnyValueInWhenObject)
					{
						this.FActiveStepModel.DeleteWhenIndex(Index);
					}
					else
					{
						TCheckWhenOption TmpOption = default(TCheckWhenOption);
						string TmpNewRef = null;
						if (TToggleActiveWhenForm.ShowDlg(TToggleActiveWhenForm.tw.cau, this.FAppStorageUnit, this.FActiveStepModel, StepRef, out TmpOption, out TmpNewRef))
						{
							switch (TmpOption)
							{
								case TCheckWhenOption.cwoMoveAllInfoToNewWhenObject:
									if (this.IsAnyValueInWhen(Index))
									{
										// The move target is overwritten only after confirming
										// when it holds data. Its removal shifts indexes, so the
										// source entry is looked up again by reference.
										if (this.FActiveStepModel.FindWhenRef(TmpNewRef, ref Index))
										{
											if (this.IsAnyValueInWhen(Index) && TMEPMessages.AskMsg(1243, "Tidpunkten som du skall skriva över innehåller data! Vill du skriva över dessa?", TAskMsgBtn.amYesNo) == TAskMsgResult.amNo)
											{
												return;
											}

											this.FActiveStepModel.DeleteWhenIndex(Index);
										}

										if (this.FActiveStepModel.FindWhenRef(StepRef, ref Index)) this.FActiveStepModel[Index].WhenRef = TmpNewRef;
									}
									else this.FActiveStepModel.DeleteWhenIndex(Index);
									break;
								case TCheckWhenOption.cwoDeleteAllInfoInWhenObject:
									this.FActiveStepModel.DeleteWhenIndex(Index);
									break;
							}
						}
					}
				}
			}
		}

		internal string GetPeriodNumber(TStrMd Md)
		{
			string Result = "";
			int Index = 0;
			if (this.FActiveStepModel != null && this.FActiveStepModel.FindWhenRef((Md.VirtualData as TShortStrMd).Id, ref Index)) Result = this.FActiveStepModel[Index].PeriodNumber;
			return Result;
		}

		internal void SetPeriodNumber(TStrMd Md, string Value)
		{
			int Index = 0;
			if (this.FActiveStepModel != null && this.FActiveStepModel.FindWhenRef((Md.VirtualData as TShortStrMd).Id, ref Index)) this.FActiveStepModel[Index].PeriodNumber = Value;
		}

		internal string GetAmountPost(TStrMd Md)
		{
			string Result = "";
			int Index = 0;
			if (this.FActiveStepModel != null && this.FActiveStepModel.FindWhenRef((Md.VirtualData as TShortStrMd).Id, ref Index)) Result = this.FActiveStepModel[Index].Amount;
			return Result;
		}

		internal void SetAmountPost(TStrMd Md, string Value)
		{
			int Index = 0;
			if (this.FActiveStepModel != null && this.FActiveStepModel.FindWhenRef((Md.VirtualData as TShortStrMd).Id, ref Index)) this.FActiveStepModel[Index].Amount = Value;
		}

		internal bool SelectedStepPanelMaximized()
		{
			// The panel counts as maximized once it is at least the smaller of the two maximized
			// heights (175 scaled), whichever of the two heights was used.
			return this.StepPanel.Height >= checked(Math.Min(((long)System.Math.Round(this.FScaleRatio * 290)), ((long)System.Math.Round(this.FScaleRatio * 175))));
		}

		internal void SetSelectedStepPanelMaximized(bool Maximized)
		{
			if (Maximized)
			{
				// The taller 290 height leaves room for the time-of-control grid. The shorter 175
				// height is used when that grid is disabled.
				if (this.TimeOfControlMvEndless.Enabled) this.StepPanel.Height = (int)checked(((long)System.Math.Round(this.FScaleRatio * 290))); else this.StepPanel.Height = (int)checked(((long)System.Math.Round(this.FScaleRatio * 175)));
				this.StepScrollBox.Enabled = true;
			}
			else
			{
				// Collapsed height is the header strip plus 2 px, so only the step header panel
				// shows.
				this.StepPanel.Height = (this.SelectedStepHeaderPanel.Height + 2);
				this.StepScrollBox.Enabled = false;
			}

			((TMvAuditStepModel)(this.FModel)).HideStepData = !this.SelectedStepPanelMaximized();
		}

		/// <summary>
		/// Records the DPI scale ratio before the base scaling, then rescales the check list item
		/// height and both image lists from their unscaled sources. InitPost runs again here
		/// because row heights depend on FScaleRatio.
		/// </summary>
		protected internal override void ChangeScale(int M, int D)
		{
			this.FScaleRatio = M / (double)D;
			base.ChangeScale(M, D);
			this.FulFilledCheckListBox.ItemHeight = (int)checked((long)System.Math.Round((double)Math.Ceil(this.FulFilledCheckListBox.ItemHeight * this.FScaleRatio)));
			this.InitPost();
			TScaleUtils.ScaleImageAutoTransparent(TScaleUtils.he.bok, this.Image1, true);
			TScaleUtils.ScaleImageAutoTransparent(TScaleUtils.he.bok, this.Image2, true);
			TScaleUtils.ScaleImageAutoTransparent(TScaleUtils.he.bok, this.Image3, true);
			TScaleUtils.ScaleImageAutoTransparent(TScaleUtils.he.bok, this.Image4, true);
			TScaleUtils.ScaleImageAutoTransparent(TScaleUtils.he.bok, this.Image5, true);
			this.FScaledImageList.Free();
			// The old scaled copy is freed before it is replaced. The unscaled ImageList stays the
			// source, so scaling is never done twice.
			this.FScaledImageList = TScaleUtils.ScaleImageList(TScaleUtils.he.bok, this.ImageList, this.FScaleRatio, 1, TColor.clWindow);
			this.FScaledImageList1.Free();
			this.FScaledImageList1 = TScaleUtils.ScaleImageList(TScaleUtils.he.bok, this.ImageList1, this.FScaleRatio, 1, TColor.clWindow);
		}

		public object GetInstance()
		{
			return this;
		}

		public void Embed(TWinControl Container)
		{
			TMEPView.Embed(this, Container);
		}

		public void Disembed()
		{
			TMEPView.Disembed(this);
		}

		public object GetModel()
		{
			return this.FModel;
		}

		public void SetModel([In] object aModel, [In] object aOptions)
		{
			TMEPView.SetModel(this, this.FModel, aModel);
			this.FModel = (TMvAuditStepModel)(aModel);
		}

		public void ViewOpen()
		{
			this.FNewStepModel = null;
			this.FAppStorageUnit = AuditSRUApp.AuditApp.AuditStorageUnitList.Find(((TAuditModelManager)this.FModel.ModelManager).StorageUnit.Id);
			this.FActiveStepModel = null;
			this.FPostList = new TStringList();
			// Margins are set in millimetres converted to pixels. For example, at 96 ppi 1 mm is
			// about 3.78 px, so the 5 mm left margin is 19 px. The fields are static, so every
			// open frame shares the last computed values.
			double PixelsPerMm = Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 25.4;
			MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cRevMalVerticalMargin = (int)checked((long)System.Math.Round(PixelsPerMm * 0.5));
			MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cRevMalLeftMargin = (int)checked((long)System.Math.Round(PixelsPerMm * 5));
			MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cRevMalRightMargin = (int)checked((long)System.Math.Round(PixelsPerMm * 8));
			MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cAtgNrTabPos = (int)checked((long)System.Math.Round(PixelsPerMm * 4));
			MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cTextLeftMargin = (int)checked((long)System.Math.Round(PixelsPerMm * 5));
			MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cTextRightMargin = (int)checked((long)System.Math.Round(PixelsPerMm * 10));
			MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cBottomAtgMargin = (int)checked((long)System.Math.Round(PixelsPerMm * 1));
			MvAuditStepViewUnit.Units.MvAuditStepViewUnit.cMarkRightMargin = (int)checked((long)System.Math.Round(PixelsPerMm * 2));
			this.FList = new TObjectList();
			this.InitVisual();
			// The panel state is restored before InitPost, because ProgrammeComboBoxChange reads
			// it.
			this.SetSelectedStepPanelMaximized(!(this.FModel as TMvAuditStepModel).HideStepData);
			this.UpdateProgrammeList(this.FAppStorageUnit);
			this.InitPost();
		}

		public void SaveDataToModel()
		{
		}

		public void ViewClose(TViewResult ModalViewResult)
		{
		}

		public void ModelNotification(object Sender, int Command, object Value)
		{
		}

		public void AddObserver(IMEPViewObserver Observer)
		{
			this.FViewObserverList.Add(Observer);
		}

		public void RemoveObserver(IMEPViewObserver Observer)
		{
			this.FViewObserverList.Remove(Observer);
		}

		public void FreeInterface(out object ObjectReference)
		{
			ObjectReference = this;
		}

		public string GetHelpId()
		{
			return "Actiondatabase";
		}

		public TAuditStepFrame(Component AOwner)
			: base(AOwner)
		{
			FViewObserverList = new TInterfaceList();
			FModel = null;
			this.FScaleRatio = 1D;
			this.FScaledImageList = new TImageList(null);
			this.FScaledImageList.Assign(ImageList);
			this.FScaledImageList1 = new TImageList(null);
			this.FScaledImageList1.Assign(ImageList1);
		}

		public override void Destroy()
		{
			if (!(this.Disposed_))
			{
				this.FScaledImageList1.Free();
				this.FScaledImageList.Free();
				SetModel(null, null);
				this.FPostList.Free();
				this.FList.Free();
				base.Destroy();
				this.Disposed_ = true;
			}
		}

		internal double FScaleRatio;

		internal TImageList FScaledImageList;

		internal TImageList FScaledImageList1;

		internal TMEPModel FModel;

		internal TInterfaceList FViewObserverList;

		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;

		internal string FPost;

		internal bool FSort;

		internal bool FMult;

		internal TStepMd FActiveStepModel;

		internal TStepMd FNewStepModel;

		internal TPostMd FActivePostModel;

		internal TStringList FPostList;

		internal bool FLocked;

		internal TObjectList FList;

		internal IPostConnections FPostConnections;

		public int FInfo0;

		[Browsable(false)]
		public int Info0
		{
			get
			{
				return this.FInfo0;
			}

			set
			{
				this.FInfo0 = value;
			}
		}

		public int FInfo1;

		[Browsable(false)]
		public int Info1
		{
			get
			{
				return this.FInfo1;
			}

			set
			{
				this.FInfo1 = value;
			}
		}

		public string FInfo2;

		[Browsable(false)]
		public string Info2
		{
			get
			{
				return this.FInfo2;
			}

			set
			{
				this.FInfo2 = value;
			}
		}

		public void Print(bool PreView)
		{
			TReportBehaviour Behaviour = default(TReportBehaviour);
			TAuditStepPrintoutOptions Options = default(TAuditStepPrintoutOptions);

			if (PreView) Behaviour = TReportBehaviour.rbStandard; else Behaviour = TReportBehaviour.rbPrint;
			if (TAuditStepReport.SelectPrintout(TAuditStepReport.ty.caw, ref Options)) TAuditStepReport.Print(TAuditStepReport.ty.caw, this.FAppStorageUnit, this.FPost, Options, Behaviour, 1);
		}

		/// <summary>
		/// Icon index: 3 when required data is missing, 0 off, 1 or 2 for template steps depending
		/// on whether the item filter keeps them, 4 forced.
		/// </summary>
		private int GetStepImageIndex(TStepMd Step)
		{
			int Result;
			if (Step.HasAllDataThatAreNeeded())
			{
				switch (Step.Active)
				{
					case TActiveStages.asOff:
						Result = 0;
						break;
					case TActiveStages.asTemplate:
						Result = 1 + (sbyte)(TAuditStepHandler.FindAuditPostModel(this.FAppStorageUnit, this.FPost, 1).KeepAuditStepFilter(Step) ? 1 : 0);
						break;
					case TActiveStages.asForcedToWorkpaper:
						Result = 4;
						break;
					default:
						Result = 0;
						break;
				}
			}
			else Result = 3;
			return Result;
		}

		/// <summary>
		/// Converts points to a negative VCL font height, which means character height without
		/// internal leading. Example: 8 pt at ratio 1.0 gives -round(8/72*96) = -11.
		/// </summary>
		private int FontHeight(int FontSize)
		{
			return (int)(-checked((long)System.Math.Round(FontSize / 72d * this.FScaleRatio * 96d)));
		}

		/// <summary>
		/// Scales a 96-dpi pixel offset by FScaleRatio. The /96 and *96 cancel, so DPX(20) at ratio
		/// 1.5 is 30.
		/// </summary>
		private int DPX(int Offset)
		{
			return (int)checked((long)System.Math.Round(Offset / 96d * this.FScaleRatio * 96d));
		}

		/// <summary>
		/// An entry counts as holding data if it has notes or status, a non-blank period or
		/// reference, or any amount text.
		/// </summary>
		private bool IsAnyValueInWhen(int Index)
		{
			return this.FActiveStepModel[Index].NoteOrStatusExist() || !string.IsNullOrEmpty(SysUtils.Trim(this.FActiveStepModel[Index].PeriodNumber)) || !string.IsNullOrEmpty(this.FActiveStepModel[Index].Amount) || !string.IsNullOrEmpty(SysUtils.Trim(this.FActiveStepModel[Index].Referens));
		}

		private void InsertHeaderRows()
		{
			TMd PostTypeModel = TAuditStepHandler.FindPostTypeModel(this.FAppStorageUnit, this.FPost, 1);
			for (int I = 0; I <= PostTypeModel.ModelCount() - 1; I++)
			{
				this.FList.Add(new TRow(((TShortStrMd)(PostTypeModel.GetModel(I))).Value, null));
				this.StepsListBox.Items.Add("");
			}
		}

		/// <summary>
		/// Walks backwards counting steps after each header. A header followed directly by another
		/// header, or at the end, is removed. Going backwards keeps the indexes still to be visited
		/// valid.
		/// </summary>
		private void RemoveEmptyHeaderRows()
		{
			int StepCount = 0;
			for (int I = this.FList.Count - 1; I >= 0; I--)
			{
				TRow Row = this.FList.get_Items(I) as TRow;
				if (Row.FStepModel != null) StepCount++;
				else
				{
					if (StepCount == 0)
					{
						this.FList.Delete(I);
						this.StepsListBox.Items.Delete(I);
					}

					StepCount = 0;
				}
			}
		}

		/// <summary>
		/// Inserts the step just before the header that follows header S, so it lands at the end of
		/// S's group. If S is the last header or missing, it goes at the end.
		/// </summary>
		private void InsertStepUnderHeader(string S, TStepMd StepModel)
		{
			bool HeaderFound = false;
			for (int I = 0; I <= this.FList.Count - 1; I++)
			{
				TRow Row = this.FList.get_Items(I) as TRow;
				if (Row.FStepModel == null)
				{
					if (HeaderFound)
					{
						this.FList.Insert(I, new TRow("", StepModel));
						this.StepsListBox.Items.Insert(I, "");
						return;
					}

					HeaderFound = Row.FHeader == S;
				}
			}

			this.FList.Add(new TRow("", StepModel));
			this.StepsListBox.Items.Add("");
		}

		private bool KeepAuditStepFilter(TStepMd StepModel, string FulFilledRef)
		{
			bool KeptInPost = TAuditStepHandler.FindAuditPostModel(this.FAppStorageUnit, this.FPost, 1).KeepAuditStepFilter(StepModel);
			// A step is hidden only when it has its required data and is not the new step, and
			// then either the mark filter excludes it or it lacks the chosen assertion. Mark index
			// 0 shows all, 1 hides steps the item keeps, 2 hides steps it does not keep.
			bool Hide = StepModel.HasAllDataThatAreNeeded() && !object.Equals(this.FNewStepModel, StepModel) && ((this.MarkComboBox.ItemIndex > 0 && (this.MarkComboBox.ItemIndex != 1 || KeptInPost) && !(this.MarkComboBox.ItemIndex == 2 && KeptInPost)) || (!string.IsNullOrEmpty(FulFilledRef) && !TAuditStepHandler.ExistInList(TAuditStepHandler.hk.boq, FulFilledRef, StepModel.PostTypeRefs)));
			return !Hide;
		}

		/// <summary>
		/// Returns the first when entry with this reference, or null.
		/// </summary>
		private static TWhen FindWhenOrNull(TStepMd StepModel, string Ref)
		{
			TWhen Result = null;
			for (int I = 0; I <= StepModel.WhenListCount() - 1; I++)
			{
				if (StepModel[I].WhenRef == Ref)
				{
					Result = StepModel[I];
					break;
				}
			}

			return Result;
		}
	}
}
