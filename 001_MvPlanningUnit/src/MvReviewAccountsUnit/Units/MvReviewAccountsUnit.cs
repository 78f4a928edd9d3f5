/*
 * Defines string constants for the review-accounts action's data: a base path under the first
 * years element, names of checklist columns, notes and conclusions, and two full checklist paths
 * built from the base path. A nested static class declares one field for each of four
 * review-accounts model types.
 */
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using NjFormActionUnit;
using AuditReportGeneratorUnit;
using SignatureFrameUnit;
using NavigationUtilsUnit;
using MvNavigationTreeUnit;
using ReTypes;
using PrintOwnReportUnit;
using BaseAppStorageUnit;
using AuditFormMdUnit;
using AuditConstUnit;
using RiskFrameUnit;
using TemplatesUnit;
using MvUtilsUnit;
using TopPanelFrameUnit;
using CustMsgUnit;
using HelpSystemUnit;
using PrintReviewAccountsUnit;
using AuditBasicUnit;
using RePaths;
using AuditStorageUnit;
using AuditMessageDlg;

namespace MvReviewAccountsUnit.Units
{
	/// <summary>
	/// Delphi translation of MvReviewAccountsUnit.pas
	/// </summary>
	public sealed class MvReviewAccountsUnit
	{
		#region Constants

		/// <summary>
		/// Both full paths below are built from this name; as public const values they are copied
		/// into callers at compile time, so changing it needs dependent code rebuilt.
		/// </summary>
		public const string cReviewAccountsModels = "reviewaccounts-action";
		/// <summary>
		/// Evaluates to "/root/years[1]/reviewaccounts-action", where [1] selects the first years
		/// element.
		/// </summary>
		public const string cFullReviewAccountsModels = "/root/years[1]/" + cReviewAccountsModels;

		/// <summary>
		/// CId and CIdCol hold the same "id" string.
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
		/// <summary>
		/// Not among the assessment unit's constants, although the other names here match that
		/// unit's.
		/// </summary>
		public const string CAdd_to_modified_conclusion = "add-to-modified-conclusion";
		public const string CDescriptiontext_memo = "descriptiontext-memo";
		public const string CCaptionTextMemo = "caption-textmemo";

		/// <summary>
		/// Traced: "/root/years[1]/reviewaccounts-action" + "/" + "checklist" gives
		/// "/root/years[1]/reviewaccounts-action/checklist"; the next line gives ".../checklisten".
		/// </summary>
		public const string CFullReviewCheckList = cFullReviewAccountsModels + "/" + CCheckListGrid;
		public const string CFullReviewCheckListen = cFullReviewAccountsModels + "/" + CCheckListGriden;

		#endregion

		#region Inner types

		// Keeps a reference to each type declared in this unit
		static class TypeReferences
		{
			/// <summary>
			/// These fields tie the four model types to this class at compile time.
			/// </summary>
			static TMvReviewAccountsModel TMvReviewAccountsModel;
			static TMvReviewAccounts_Model TMvReviewAccounts_Model;
			static TMvReviewAccountsHeadModel TMvReviewAccountsHeadModel;
			static TMvReviewAccountsMModel TMvReviewAccountsMModel;
		}

		#endregion
	}
}
