/*
 * Defines string constants for the assessment action's data: a base path under the first years
 * element, names of checklist columns, notes and conclusions, and full paths that join the base
 * path with those names. A nested static class declares one field for each listed model type.
 */
using Borland.Delphi;
using MvModelUnit;
using NjFormActionUnit;
using Borland.Vcl;
using AuditReportGeneratorUnit;
using MvNavigationTreeUnit;
using SignatureFrameUnit;
using ReTypes;
using PrintOwnReportUnit;
using BaseAppStorageUnit;
using AuditFormMdUnit;
using AuditConstUnit;
using RiskFrameUnit;
using HelpSystemUnit;
using TemplatesUnit;
using MvUtilsUnit;
using TopPanelFrameUnit;
using CustMsgUnit;
using PrintAssessmentUnit;
using AuditStorageUnit;
using AuditBasicUnit;
using RePaths;
using AuditMessageDlg;

namespace MvAssessmentUnit.Units
{
	/// <summary>
	/// Delphi translation of MvAssessmentUnit.pas
	/// </summary>
	public sealed class MvAssessmentUnit
	{
		#region Constants

		/// <summary>
		/// Every full path below is built from this name, so changing it moves all three; callers
		/// get public const values copied in at compile time and must be rebuilt to see a change.
		/// </summary>
		public const string cAssessmentModels = "assessment-action";
		/// <summary>
		/// Evaluates to "/root/years[1]/assessment-action", where [1] selects the first years
		/// element.
		/// </summary>
		public const string cFullAssessmentModels = "/root/years[1]/" + cAssessmentModels;

		/// <summary>
		/// CId and CIdCol hold the same "id" string, so either name gives the same element or
		/// column name.
		/// </summary>
		public const string CId = "id";
		public const string CHelpText = "help-text";
		public const string CCheckListGriden = "checklisten";
		public const string CCheckListGrid = "checklist";
		public const string CIdCol = "id";
		public const string CIsMenu = "menu";
		public const string CCaptionCol = "caption";
		public const string CTextCol = "description";
		public const string CCommentCol = "col-note";
		public const string CAnswerCol = "answer";
		public const string CRefCol = "ref";
		public const string CNote = "note";
		public const string CNoteCaption = "note-caption";
		public const string CConclusion = "conclusion";
		public const string CConclusion_LastYear = "conclusion-last-year";
		public const string CConclusionCaption = "conclusion-caption";
		public const string CAdd_to_pm_conclusion = "add-to-pm-conclusion";
		public const string CAdd_to_letter_conclusion = "add-to-letter-conclusion";
		public const string CDescriptiontext_memo = "descriptiontext-memo";
		public const string CCaptionTextMemo = "caption-textmemo";

		/// <summary>
		/// Traced: "/root/years[1]/assessment-action" + "/" + "checklist" gives
		/// "/root/years[1]/assessment-action/checklist"; the next two lines build the checklisten
		/// and conclusion paths the same way.
		/// </summary>
		public const string CFullAssessMentCheckListGrid = cFullAssessmentModels + "/" + CCheckListGrid;
		public const string CFullAssessMentCheckListGriden = cFullAssessmentModels + "/" + CCheckListGriden;
		public const string CFullAssessMentConclusion = cFullAssessmentModels + "/" + CConclusion;

		#endregion

		#region Inner types

		// Keeps a reference to each type declared in this unit
		static class TypeReferences
		{
			/// <summary>
			/// A field of each model type makes this class depend on that type at compile time, so
			/// renaming or removing one breaks the build here.
			/// </summary>
			static TMvAssessmentModel TMvAssessmentModel;
			static TMvAssessment_Model TMvAssessment_Model;
			static TMvAssessmentHeadModel TMvAssessmentHeadModel;
			static TMvAssessMModel TMvAssessMModel;
			static TMvAccountingNoteModel TMvAccountingNoteModel;
			static TMvNoteModel TMvNoteModel;
			static TMvCashFlowModel TMvCashFlowModel;
			static TMvKoncernModel TMvKoncernModel;
		}

		#endregion
	}
}
