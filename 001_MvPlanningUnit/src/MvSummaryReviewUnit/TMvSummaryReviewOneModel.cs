/*
 * Defines the summary-review form's fields and a warning check for special risks. PageFactory adds
 * memo and last-year text fields plus flags for where texts are included. AuditErrorsControles
 * asks CheckIfErrIsCorrectSpecialRisk whether some inherent special risk lacks a step marked as
 * special risk on each of its connected posts. It then sets or clears one warning under a fixed id
 * for this form.
 */
using Borland.Delphi;
using AuditFormMdUnit;
using AuditMvViewUnit;
using CustMsgUnit;
using CompDataUnit;
using ErrorRegistrationUnit;
using MvModelUnit;
using MvNavigationTreeUnit;
using MvAuditStepModelsUnit;
using MvCompanyDescriptionUnit;
using NavigationViewTypesUnit;
using ReTypes;
using RiskFrameUnit;
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace MvSummaryReviewUnit
{
	/// <summary>
	/// TMvSummaryReviewOneModel
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("MvSummaryReviewUnit")]
	public  partial class TMvSummaryReviewOneModel: TMvSummaryReviewModel
	{
		/// <summary>
		/// The base fields are added first; each added sub-model starts empty or false.
		/// </summary>
		public override void PageFactory(TMvFormItemMd ItemMd, [In] String FormCaption)
		{
			base.PageFactory(ItemMd, FormCaption);
			AddModel(new TStrMd("significant-memo", ""), true);
			AddModel(new TStrMd("summation-memo", ""), true);
			AddModel(new TBoolMd("add-to-pm-summary", false, true), true);
			AddModel(new TBoolMd("add-to-letter-summary", false, true), true);
			AddModel(new TBoolMd("add-to-modified-summary", false, true), true);
			AddModel(new TBoolMd("add-to-pm-conclusion2", false, true), true);
			AddModel(new TBoolMd("add-to-letter-conclusion2", false, true), true);
			AddModel(new TBoolMd("add-to-modified-conclusion2", false, true), true);
			AddModel(new TStrMd("summation-last-year", ""), true);
			AddModel(new TStrMd("affirmation-memo", ""), true);
			AddModel(new TStrMd("conclusionofrisk-memo", ""), true);
			AddModel(new TStrMd("conclusionofrisk-memo-last-year", ""), true);
			AddModel(new TStrMd("minutes-memo", ""), true);
			AddModel(new TStrMd("minutes-last-year", ""), true);
			AddModel(new TStrMd("update-memo", ""), true);
			AddModel(new TStrMd("update-last-year", ""), true);
			AddModel(new TStrMd("summary-memo", ""), true);
			AddModel(new TStrMd("summary-last-year", ""), true);
			AddModel(new TStrMd("conclusion-memo", ""), true);
			AddModel(new TStrMd("conclusion-last-year", ""), true);
			AddModel(new TStrMd("conclusion-caption", ""), true);
			AddModel(new TStrMd("meeting-notes", ""), true);
			AddModel(new TStrMd("meeting-notes-last-year", ""), true);
			AddModel(new TStrMd("changes-memo", ""), true);
		}

		/// <summary>
		/// Error true raises the warning for this form id, and false passes the cleared state to
		/// the same registration, so the call is made on every check.
		/// </summary>
		public static void AuditErrorsControles(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			bool Error = CheckIfErrIsCorrectSpecialRisk(AppStorageUnit);
			TRegisterError.GetInstance().UpdateErrorStatus(AppStorageUnit, "{D3C2C11C-E012-45CA-8043-ECA2A3FCC99A}", TMvSummaryReviewOneModel.mf.bth.HardCodedFormId(), Error, TValidationControlType.vcWarning, "Betydande risk finns men \u00e5tg\u00e4rd \u00e4r inte vald", "", new TExecuteMvForm(TMvSummaryReviewOneModel.mf.bth.HardCodedFormId()));
		}

		static TMvSummaryReviewOneModel()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.MvSummaryReviewUnit).TypeHandle);
		}

		public TMvSummaryReviewOneModel(TMvFormItemMd ItemMd) : base(ItemMd)
		{
		}

		[Borland.Delphi.TIdentifierAttribute("CreateXml")]
		public TMvSummaryReviewOneModel(Borland.Vcl.IXMLNode ModelElement, String FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa Dummy = default(TMd.__n61fe8b8c67aa6043a72eb7fa)) : base(ModelElement, FileVersion, Dummy)
		{
		}

		/// <summary>
		/// Walks the special inherent risks of all forms in the company description's group-sorted
		/// list and returns true at the first one flagged SpecialRisk whose connected posts fail
		/// the step check; a null or empty risk list gives false.
		/// </summary>
		private static bool CheckIfErrIsCorrectSpecialRisk(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			TInherentRiskObj Risk;
			TFormRisks FormObject;
			IFormRiskList Risks = TRisk_Frame.GetRisksByRiskTypeStrList(AppStorageUnit, TRiskTypes.rtInherentSpecRisk, TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.ie.bpj, AppStorageUnit), "", true, "");
			if (Risks != null && Risks.FormRiskCount > 0)
			for (int CurrForm = 0, stop = (Risks.FormRiskCount - 1); CurrForm <= stop; CurrForm++)
			{
				FormObject = Risks[CurrForm];
				for (int CurrRiskItem = 0, stop1 = ((FormObject).RiskCount - 1); CurrRiskItem <= stop1; CurrRiskItem++)
				{
					// Each item in the list is cast to TInherentRiskObj, so the list is expected
					// to hold only inherent risks.
					Risk = (TInherentRiskObj)((FormObject)[CurrRiskItem]);
					if (Risk.SpecialRisk && !CheckIfPostIsCorrectSpecialRisk(AppStorageUnit, Risk.PostConnections))
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Post is a comma-separated list; every post must have at least one step with a "when"
		/// entry marked SpecialRisk. For "A,B", if A has such a step and B has none, the loop stops
		/// at B and returns false.
		/// </summary>
		private static bool CheckIfPostIsCorrectSpecialRisk(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, String Post)
		{
			TStepMd Step;
			bool Result = false;
			TList StepList = new TList();
			TList CopyStepListList = new TObjectList();
			int I;
			int J;
			TStringList StrLstPostList = new TStringList();
			try
			{
				 // An empty Post gives no entries, the loop never runs and Result stays false, so
				 // such a risk is reported as failing.
				 StrLstPostList.CommaText = Post;
				for (I = 0; I <= StrLstPostList.Count - 1; I++)
				{
					Result = false;
					// Cleared for each post so steps of an earlier post cannot satisfy a later
					// one.
					StepList.Clear();
					TMvSummaryReviewModel.GetStepModelList(TMvSummaryReviewOneModel.mf.bth, AppStorageUnit, StrLstPostList.get_Strings(I), StepList, CopyStepListList);
					for (J = 0; J <= StepList.Count - 1; J++)
					{
						Step = (TStepMd)StepList.get_Items(J);
						for (int K = 0, stop = (Step.WhenListCount() - 1); K <= stop; K++)
						if (Step[K].SpecialRisk)
						Result = true;
					}
					// Stops at the first post without a marked step; the false result then stands
					// for the whole list.
					if (!Result)
					break;
				}
			}
			finally
			{
				// All three lists are freed here even when a lookup throws.
				StepList.Free();
				CopyStepListList.Free();
				StrLstPostList.Free();
			}
			return Result;
		}
	}
}
