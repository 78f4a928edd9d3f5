/*
 * A Windows Forms frame that shows an audit checklist grid, its conclusion memo and a top panel,
 * all bound to one checklist model. The host calls InitGui, which stores the storage unit and form
 * model, builds the top panel and then runs Init to bind the view and set colours. The grid's draw
 * and select handlers read the per-row "menu" flag from the "checklist" grid model, so heading
 * rows look different and cannot be selected. Button handlers either reload the checklist template
 * or copy last year's conclusion text into the memo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using BaseAppStorageUnit;
using AuditFormMdUnit;
using AuditAppRes;
using AuditStorageUnit;
using AuditBasicUnit;
using TopPanelFrameUnit;
using MvUtilsUnit;
using MvModelViewControlsUnit;
using MvModelUnit;
using MvEndlessControlUnit;
using MvViewUnit;
using ColorStyleUnit;
using AuditMessageDlg.Units;
using MvEvaluationOfAchievedAuditCheckListUnit;
using AuditMvViewUnit;

namespace MvEvaluationOfAchievedAuditCheckListDocumentViewUnit
{
	namespace Units
	{
		[TUnitName("MvEvaluationOfAchievedAuditCheckListDocumentViewUnit")]
		public class MvEvaluationOfAchievedAuditCheckListDocumentViewUnit { }
	}

	[TUnitName("MvEvaluationOfAchievedAuditCheckListDocumentViewUnit")]
	public partial class TEvaluationOfAchievedAuditCheckListFrame : TFrame, IAuditViewGui
	{
		public TScrollBox BottomScrollBox;
		public TPanel CheckListPanel;
		public TPanel ChecklistMvEndless_Panel;
		public TSpeedButton UpdateQuestionsSpeedButton;
		public TMvEndless ChecklistMvEndless;
		public TMvCheckBox YesMvCheckBox;
		public TMvCheckBox NoMvCheckBox;
		public TMvMemo Note_MvMemo;
		public TMvMemo Caption_MvMemo;
		public TMvCheckBox NotApplicableMvCheckBox;
		public TPanel Note_Panel;
		public TShape Shape1;
		public TMvLabel MvLabel4;
		public TMvMemo MvMemo2;
		public TPanel Conclusion_Panel;
		public TShape Shape2;
		public TMvLabel MvLabel2;
		public TMvLinkLabel GetPrevYearsMvLinkLabel;
		public TMvMemo MvMemo1;
		public TMvCheckBox Print_Description_to_PM_MvCheckBox;
		public TMvCheckBox AddToLetterMvCheckBox;
		public TPopupMenu Checklist_PopupMenu;
		public TMenuItem Restoreallquestions1;
		public TView EvaluationOfAchievedAuditCheckListView;
		public TPanel MainTopPanel;

		/// <summary>
		/// Set only by InitGui and read by Init, GetHelpId and GetLastYearMemoText, so none of
		/// those should run before InitGui.
		/// </summary>
		internal TBaseAppStorageUnit FAppStorageUnit;
		internal TMvEvaluationOfAchievedAuditCheckListModel FFormData;
		internal TTopPanel_Frame TopPanel_Frame;

		public TEvaluationOfAchievedAuditCheckListFrame(Component AOwner) : base(AOwner)
		{
		}

		public void GetPrevYearsMvLinkLabelClick(object Sender)
		{
			// Appends the value stored at "conclusion-last-year" in the previous year's model to
			// the conclusion memo.
			GetLastYearMemoText(MvMemo1, "conclusion-last-year");
		}

		public void UpdateQuestionsSpeedButtonClick(object Sender)
		{
			// The dialog asks for confirmation, because all ticks and notes are removed; 6 is the
			// VCL modal result for Yes, so any other answer leaves the data as it is.
			if (AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg("Är du säker på att du vill uppdatera till senaste version av checklistan samt ta bort alla bockar och noteringar?", TMsgDlgType.mtInformation,
				new TMsgDlgBtn[] { TMsgDlgBtn.mbYes, TMsgDlgBtn.mbNo }, 0) == 6)
			{
				// All rows are cleared first, so the reloaded template does not add to the rows
				// already there.
				TGridMd modelGridEvaluationOfAchievedAuditCheckList = (TGridMd)EvaluationOfAchievedAuditCheckListView.GetModel("checklist");
				if (modelGridEvaluationOfAchievedAuditCheckList != null)
					modelGridEvaluationOfAchievedAuditCheckList.DeleteAllRows();

				// The template file name comes from the model's Id, so Id 42 loads "42.xcl" into
				// FFormData.
				TMvEvaluationOfAchievedAuditCheckListModel.LoadTemplateFile(TObjectHelper.ClassType(FFormData) as TMvEvaluationOfAchievedAuditCheckListModel.TMeta,
					FFormData.Id.ToString() + ".xcl", FFormData);
				MvMemo1.SetFocus();
			}
		}

		public bool ChecklistMvEndlessSpecialDrawCellEvent(object Sender, int ACol, int ARow, TRect ARect, TGridDrawState AState)
		{
			TCanvas Canvas;
			int dx;
			string ACaption;
			int dy;
			TColor oldColor;

			bool Result = true;

			// Row 0 is the header row, so only rows from 1 down are checked for the "menu" flag
			// that marks a heading row.
			if ((ARow >= 1) && TMvUtil.GetGridCellBoolValue((TGridMd)EvaluationOfAchievedAuditCheckListView.GetModel("checklist"), "menu", ARow))
				dy = 1;
			else
				dy = 0;
			if (dy != 0)
			{
				Canvas = ((TMvEndless)(Sender is TMvEndless ? Sender : null)).Canvas;
				oldColor = Canvas.Brush.Color;
				Canvas.Brush.Color = TColor.clBtnFace;
				if (ACol == 0)
				{
					ACaption = TMvUtil.GetGridCellStrValue((TGridMd)EvaluationOfAchievedAuditCheckListView.GetModel("checklist"), "caption", ARow);
					Canvas.Font.Style = TFontStyles.fsBold;
					// Centres the bold caption vertically in the row; with a row height of 24 and
					// a text height of 14, dx is (24 - 14) / 2 = 5.
					dx = (ChecklistMvEndless.DefaultRowHeight - Canvas.TextHeight(ACaption)) / 2;
					Canvas.TextRect(ARect, ARect.Left + 3, ARect.Top + dx, ACaption);
					Canvas.Font.Style = 0;
				}
				else
					Canvas.FillRect(ARect);
				// Restores the brush colour so the custom fill does not carry over into later
				// cells.
				Canvas.Brush.Color = oldColor;
				// False is returned only for heading rows drawn here; every other cell returns
				// true.
				Result = false;
			}
			// Runs for every row after the heading branch, so column 0 always ends with the
			// disabled colour on the brush.
			if (ACol == 0)
				((TMvEndless)(Sender is TMvEndless ? Sender : null)).Canvas.Brush.Color = TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
			return Result;
		}

		public void ChecklistMvEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
		{
			bool dx1;

			if ((ARow >= 1) && TMvUtil.GetGridCellBoolValue((TGridMd)EvaluationOfAchievedAuditCheckListView.GetModel("checklist"), "menu", ARow))
				dx1 = true;
			else
				dx1 = false;
			// Heading rows can never be selected; row 0 skips the flag lookup and stays
			// selectable.
			CanSelect = !dx1;
		}

		internal void Init()
		{
			// The model manager has to be set before BaseAddress and GetModel are used, since the
			// view resolves its models through it.
			EvaluationOfAchievedAuditCheckListView.ModelManager = ((TAuditStorageUnit)FAppStorageUnit).ModelManager;
			InitVisual();
			EvaluationOfAchievedAuditCheckListView.BaseAddress = FFormData.GetEvaluationOfAchievedAuditCheckListModel().GetAddress().GetAsString();

			// Places the cursor on the first data row, below header row 0.
			ChecklistMvEndless.Row = 1;

			// TopPanel_Frame.Init returns the height that its content needs, and that height sizes
			// MainTopPanel.
			MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, EvaluationOfAchievedAuditCheckListView.GetModel(""), true);
			TopPanel_Frame.Align = TAlign.alClient;

			Note_Panel.Visible = false;
		}

		internal void InitVisual()
		{
			BottomScrollBox.Color = TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			MainTopPanel.Color = TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);

			TColorStyle.InitEndless(ColorStyleUnit.TColorStyle.hg.bom, ChecklistMvEndless);
		}

		internal void InitGui(TWinControl parentGui, TBaseAppStorageUnit appStorageUnit, TAuditFormMd auditFormMd)
		{
			FAppStorageUnit = appStorageUnit;
			// The cast requires the caller to pass a TMvEvaluationOfAchievedAuditCheckListModel;
			// the fields are filled before Init, which reads them.
			FFormData = (TMvEvaluationOfAchievedAuditCheckListModel)auditFormMd;
			TopPanel_Frame = new TTopPanel_Frame(MainTopPanel);
			Init();
		}

		void AuditMvViewUnit.IAuditViewGui.InitGui(TWinControl parentGui, TBaseAppStorageUnit appStorageUnit, TAuditFormMd auditFormMd)
		{
			InitGui(parentGui, appStorageUnit, auditFormMd);
		}

		internal void DoneGui()
		{
		}

		void IAuditViewGui.DoneGui()
		{
			DoneGui();
		}

		internal string GetHelpId()
		{
			string ResultStandard;
			// hjälptext kollas i TCountrySpecific
			if (((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).CountrySpecific.GetFormHelpId(FFormData, TObjectHelper.ClassName(this), 0, out ResultStandard))
				return ResultStandard;
			else
				return "EvaluationOfAchievedAudit_MONITOR";
		}

		string IAuditViewGui.GetHelpId()
		{
			return GetHelpId();
		}

		public void GetLastYearMemoText(TMvMemo aMemo, string aAddress)
		{
			// Loads the model for the same Id from the first "years" entry; when it cannot be
			// found, nothing happens.
			TMd conclusionMd = TMvEvaluationOfAchievedAuditCheckListModel.GetEvaluationOfAchievedAuditCheckListModel(TMvEvaluationOfAchievedAuditCheckListModel.TMeta.Instance, FAppStorageUnit, "/root/years[1]/", FFormData.Id);
			if (conclusionMd != null)
			{
				conclusionMd = conclusionMd.GetModelWithAddress(aAddress);
				String conclusion;
				if (conclusionMd != null)
					conclusion = ((TStrMd)conclusionMd).Value;
				else
					conclusion = "";
				// A missing address or an empty value leaves the memo unchanged.
				if (conclusion != "")
				{
					aMemo.SetFocus();
					aMemo.Text = TAuditBasic.AddTextToMemoText(aMemo.Text, conclusion);
				}
			}
		}
	}
}
