/*
 * Frame for an events-and-observations page with a conclusion memo and a significant-events area.
 * That area switches between a read-only rich edit holding last year's summary texts and an
 * editable memo. InitGui binds the frame to its TMvEventsAndObservationsPlanningModel, fills the
 * rich edit once, and lets SetChoiceOfMemo decide which box and which flags are shown; clicking
 * EditCheckBox calls SetChoiceOfMemo again. The link label appends the stored previous-year
 * comment to the conclusion memo, and ChangeScale keeps the rich edit's formatted content across
 * rescaling.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit;
using MvModelUnit.Units;
using MvModelViewControlsUnit;
using MvModelViewControlsUnit.Units;
using MvPlanningUnit;
using MvPlanningUnit.Units;
using MvViewUnit;
using MvViewUnit.Units;
using MvNavigationTreeUnit;
using MvNavigationTreeUnit.Units;
using ReTypes;

namespace MvPlanning_EventsAndObservationsPlanningViewUnit {
	public partial class TMvPlanning_EventsAndObservationsPlanningFrame : TFrame, AuditMvViewUnit.IAuditViewGui
	{
		public TScrollBox BottomScrollBox;
		public TPanel BottomPanel;
		public TScrollBox ScrollBox1;
		public TPanel ConclusionPanel;
		public TLabel ConclusionLabel;
		public TShape Shape2;
		public TMvLinkLabel GetPrevYears_Conclusion_MvLinkLabel;
		public TMvMemo ConclusionMvMemo;
		public TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
		public TMvCheckBox AddToLetter_Conclusion_MvCheckBox;
		public TPanel MainTopPanel;
		public TView PlanningModelView;
		public TPanel SignificantPanel;
		public TLabel SignificantLabel;
		public TShape Shape1;
		public TMvCheckBox Print_to_PM_Significant_MvCheckBox1;
		public TMvCheckBox AddToLetter_Significant_MvCheckBox2;
		public TMvCheckBox EditCheckBox;
		public TMvMemo OwnTextMvMemo;
		public TRichEdit MvMemo1RichEdit;
		public TMvCheckBox AddToMidified_Conclusion_MvCheckBox;
		public TMvCheckBox AddToModified_Significant_MvCheckBox2;
		
		internal double FScaleRatio;
		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		internal TMvEventsAndObservationsPlanningModel FFormData;
		internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;

		internal bool HasValuesFromSummary;

		public void GetPrevYears_Conclusion_MvLinkLabelClick(object Sender)
		{
			GetLastYearMemoText(this.ConclusionMvMemo, "comment-last-year");
		}

		public void EditCheckBoxClick(object Sender)
		{
			SetChoiceOfMemo(true);
		}

		public void MvMemo1RichEditDblClick(object Sender)
		{
			// Sender is cast to TRichEdit, so this handler suits only events raised by a rich
			// edit.
			MvRichEditFormUnit.TMvRichEditForm.CreateModal(MvRichEditFormUnit.TMvRichEditForm.ScopeSelector, (TRichEdit)(Sender));
		}

		/// <summary>
		/// Looks up the string model at aAddress under the form model and appends its text to aMemo
		/// through AddTextToMemoText, giving the memo focus first. If the form model is missing,
		/// nothing happens; a missing sub-model or empty text leaves the memo untouched. A
		/// sub-model that is not a TStrMd makes the cast throw.
		/// </summary>
		internal void GetLastYearMemoText(MvModelViewControlsUnit.TMvMemo aMemo, string aAddress)
		{
			TMd lMd;
			string lText;
			lMd = FFormData;
			if (!object.ReferenceEquals(lMd, null))
			{
				lMd = lMd.GetModelWithAddress(aAddress);
				if (object.ReferenceEquals(lMd, null))
					lText = "";
				else lText = ((TStrMd)lMd).Value;
				if (System.String.Compare(lText, "") != 0)
				{
					aMemo.SetFocus();
					aMemo.Text = AuditBasicUnit.TAuditBasic.AddTextToMemoText(aMemo.Text, lText);
				}
			}
		}

		internal void GetLastYearMemoTexts()
		{
			// Seven captioned values are appended in a fixed order, and any getter that returns
			// null is skipped.
			AddCaptionValueBoxToRichEdit(this, MvMemo1RichEdit, MvSummaryReviewUnit.TMvSummaryReviewModel.GetSummationLastYear(MvSummaryReviewUnit.TMvSummaryReviewModel.ScopeSelector, FAppStorageUnit));
			AddCaptionValueBoxToRichEdit(this, MvMemo1RichEdit, MvSummaryReviewUnit.TMvSummaryReviewModel.GetConclusionOfRiskMemoLastYear(MvSummaryReviewUnit.TMvSummaryReviewModel.ScopeSelector, FAppStorageUnit));
			AddCaptionValueBoxToRichEdit(this, MvMemo1RichEdit, MvSummaryReviewUnit.TMvSummaryReviewModel.GetMinutesLastYear(MvSummaryReviewUnit.TMvSummaryReviewModel.ScopeSelector, FAppStorageUnit));
			AddCaptionValueBoxToRichEdit(this, MvMemo1RichEdit, MvSummaryReviewUnit.TMvSummaryReviewModel.GetUpdateLastYear(MvSummaryReviewUnit.TMvSummaryReviewModel.ScopeSelector, FAppStorageUnit));
			AddCaptionValueBoxToRichEdit(this, MvMemo1RichEdit, MvSummaryReviewUnit.TMvSummaryReviewModel.GetMeetingNotesLastYear(MvSummaryReviewUnit.TMvSummaryReviewModel.ScopeSelector, FAppStorageUnit));
			AddCaptionValueBoxToRichEdit(this, MvMemo1RichEdit, MvSummaryReviewUnit.TMvSummaryReviewModel.GetSummaryMemoLastYear(MvSummaryReviewUnit.TMvSummaryReviewModel.ScopeSelector, FAppStorageUnit));
			AddCaptionValueBoxToRichEdit(this, MvMemo1RichEdit, MvSummaryReviewUnit.TMvSummaryReviewModel.GetConclusionLastYear(MvSummaryReviewUnit.TMvSummaryReviewModel.ScopeSelector, FAppStorageUnit));
		}

		/// <summary>
		/// When EditCheckBox is checked, the editable memo is shown and the rich edit is hidden.
		/// The three significant-event flags follow EditCheckBox only while EditCheckBox itself is
		/// visible; otherwise their visibility stays as it was. Focus moves to the memo only when
		/// the caller asks and the memo is shown, so InitGui passes false and the click handler
		/// passes true.
		/// </summary>
		internal void SetChoiceOfMemo(bool OwnTextMvMemoFocus)
		{
			MvMemo1RichEdit.Visible = !EditCheckBox.Checked;
			OwnTextMvMemo.Visible = EditCheckBox.Checked;
			if (EditCheckBox.Visible)
			{
				Print_to_PM_Significant_MvCheckBox1.Visible = EditCheckBox.Checked;
				AddToLetter_Significant_MvCheckBox2.Visible = EditCheckBox.Checked;
                AddToModified_Significant_MvCheckBox2.Visible = EditCheckBox.Checked;
			}
			if (OwnTextMvMemoFocus && EditCheckBox.Checked)
				OwnTextMvMemo.SetFocus();
		}

		/**
		*	defined Override
		*/
		protected internal override void ChangeScale(int M, int D) {
			double lScaleRatio;
			// For example, M = 144 and D = 96 give 1.5. D = 0 gives infinity, or NaN when M is
			// also 0, and the method throws before any state changes.
			lScaleRatio = (double)M / D;
			if (Double.IsInfinity(lScaleRatio) || Double.IsNaN(lScaleRatio))
				throw new System.OverflowException();
			FScaleRatio = lScaleRatio;
			// The rich edit's content is saved as RTF before the base class rescales the controls
			// and is loaded back afterwards; the stream is handed to the load call.
			TStream RtfStream = ScaleUtilsUnit.TScaleUtils.SaveTempRtf(ScaleUtilsUnit.TScaleUtils.ScopeSelector, MvMemo1RichEdit);
			base.ChangeScale(M, D);
			ScaleUtilsUnit.TScaleUtils.LoadTempRtfAndFreeStream(ScaleUtilsUnit.TScaleUtils.ScopeSelector, MvMemo1RichEdit, RtfStream);
		}

	    public void InitGui(TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
		{
			FScaleRatio = 1;
			FAppStorageUnit = AppStorageUnit;
			FFormData = (TMvEventsAndObservationsPlanningModel)(AuditFormMd);
			PlanningModelView.ModelManager = ((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).ModelManager;
			PlanningModelView.BaseAddress = FFormData.GetAddress().GetAsString();
			MvMemo1RichEdit.Font.Height = -11;
			TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(MainTopPanel);
            MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, PlanningModelView.GetModel(""), true);
			TopPanel_Frame.Align = TAlign.alClient;

			SelectFirst();
			BottomPanel.ParentBackground = false;
			BottomPanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.ScopeSelector);
			// SetChoiceOfMemo below sets this visibility again and also hides the rich edit when
			// EditCheckBox is checked.
			if (EditCheckBox.Checked)
				OwnTextMvMemo.Visible = true;
			else OwnTextMvMemo.Visible = false;

			MvMemo1RichEdit.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.ScopeSelector);
			MvMemo1RichEdit.Visible = !EditCheckBox.Checked;
			GetLastYearMemoTexts();
			HasValuesFromSummary = false;
			SetChoiceOfMemo(false);
            // Hints on both boxes are turned on only when the active storage unit's local language
            // matches "NOR", compared case-insensitively.
            if (Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"))
            {
                ConclusionMvMemo.ShowHint = true;
                MvMemo1RichEdit.ShowHint = true;
            }
            CompDataUnit.TCompData.SetCbCaption(Print_to_PM_Significant_MvCheckBox1, AddToLetter_Significant_MvCheckBox2,AddToModified_Significant_MvCheckBox2);
		    // This runs after SetChoiceOfMemo, so after InitGui this checkbox's visibility comes
		    // from GetShowThirdCBAddToModified whatever EditCheckBox's state.
		    AddToModified_Significant_MvCheckBox2.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
			CompDataUnit.TCompData.SetCbCaption(Print_to_PM_Significant_MvCheckBox1, AddToLetter_Conclusion_MvCheckBox, AddToMidified_Conclusion_MvCheckBox);
			AddToMidified_Conclusion_MvCheckBox.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
		}

		public void DoneGui()
		{
		}

		public string GetHelpId()
		{
			string Localization;
			if (((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).CountrySpecific.GetFormHelpId(FFormData, GetType().Name, 0, out Localization))
				return Localization;
			else return "EventsAndObservationsPlanning_MONITOR";
		}

		public TMvPlanning_EventsAndObservationsPlanningFrame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}

		/// <summary>
		/// Writes the caption in 8-point bold, followed by the end of the financial year in
		/// parentheses. It then writes the value in regular style, prefixed by three spaces. The
		/// bold style is a set holding only the fsBold bit, built by shifting 1 by fsBold's
		/// ordinal. The method takes ownership of the box and frees it after writing, and a null
		/// box writes nothing.
		/// </summary>
		private static void AddCaptionValueBoxToRichEdit(TMvPlanning_EventsAndObservationsPlanningFrame Self, TRichEdit aRichEdit, ReTypes.TCaptionValueBox aCaptionValueBox)
		{
			if (aCaptionValueBox!=null)
			{
				AuditBasicUnit.TAuditBasic.AddStringInRichEdit(aRichEdit, 8, (TFontStyles)(1 << (int)TFontStyle.fsBold),
					aCaptionValueBox.Caption + " (" + CompDataUnit.TCompData.GetEndFinancialYear(Self.FAppStorageUnit, 2) + ")");
				AuditBasicUnit.TAuditBasic.AddStringInRichEdit(aRichEdit, 8, default(TFontStyles), "   " +
					aCaptionValueBox.StrValue);
				aCaptionValueBox.Free();
			}
		}
	}
}
