/*
 * Model for a conclusion form that also feeds the audit reports. PageFactory adds the top-panel
 * sub-models, the conclusion memo, a last-year text and three boolean flags. GenerateReport and
 * AddOwnReportData write the memo under the section name "Slutsats", using the flags to decide
 * where it goes. GetHasData reports whether the memo holds non-blank text. The static lookups find
 * a stored model by a lowercase year, group and form-id address.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using AuditBasicUnit;
using AuditFormMdUnit;
using AuditReportGeneratorUnit;
using AuditStorageUnit;
using BaseAppStorageUnit;
using CompDataUnit;
using CustMsgUnit;
using CYVEVIADateUnit;
using MvModelUnit;
using MvModelViewControlsUnit;

namespace MvOtherInformationTopUnit
{
	[Borland.Delphi.TUnitName("MvOtherInformationTopUnit")]
	public partial class TMvOtherInformationTopModel : AuditFormMdUnit.TAuditFormMd
	{
		/// <summary>
		/// Set by PageFactory from the guide-text message of the navigation item.
		/// </summary>
		internal string aHelpText;
		
		public const string cConclusionMemo = "conclusion-memo";
		
		/// <summary>
		/// Overridable; this class always answers true.
		/// </summary>
		public virtual bool IsHeadDoc()
		{
			return true;
		}
		
		public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, string FormCaption)
		{
			TAuditStorageUnit AppStorageUnit = (TAuditStorageUnit) MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd);
			aHelpText = CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.hh.bon, ItemMd.GuideTextNumber);
			// Unlike the audit report model, the caption here comes from the FormCaption
			// parameter.
			TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, FormCaption, aHelpText);
			TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0);
			TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0, false);
			TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0, false);
			// The memo address is shared by both report methods and GetHasData, so renaming it
			// changes all three.
			AddModel(new TStrMd(cConclusionMemo, ""), true);
			AddModel(new TStrMd("conclusion-last-year", ""), true);
			AddModel(new TBoolMd("add-to-pm-conclusion", false, true), true);
			AddModel(new TBoolMd("add-to-letter-conclusion", false, true), true);
			AddModel(new TBoolMd("add-to-modified-conclusion", false, true), true);
		}
		
		public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings)
		{
			AuditReportGeneratorUnit.TReportGeneratorData result = new AuditReportGeneratorUnit.TReportGeneratorData();
			// The frame has no owner and is freed in the finally block even if adding a comment
			// throws.
			MvOtherInformationTopFrameUnit.TMvOtherInformationTopFrame OtherInformationTopFrame = new MvOtherInformationTopFrameUnit.TMvOtherInformationTopFrame(null);
			try
			{
				if (OtherInformationTopFrame != null)
				{
					string SectionName = "Slutsats";
					// Short-circuit order: the letter-to-board flag is tried only if the PM call
					// returns false, and the modified flag only if both return false. Each call
					// gets its flag address and whether that status bit is set in
					// Settings.Statuses. For example, with only rgsLetterToBoard set, the first
					// call gets false and the second gets true.
					if ((!result.AddComment(SectionName, this, cConclusionMemo, "add-to-pm-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0)) && (!result.AddComment(SectionName, this, cConclusionMemo, "add-to-letter-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0)))
						result.AddComment(SectionName, this, cConclusionMemo, "add-to-modified-conclusion", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
				}
			}
			finally
			{
				OtherInformationTopFrame.Free();
			}
			
			return result;
		}
		
		public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
		{
			MvOtherInformationTopFrameUnit.TMvOtherInformationTopFrame OtherInformationTopFrame = new MvOtherInformationTopFrameUnit.TMvOtherInformationTopFrame(null);
			try
			{
				if (OtherInformationTopFrame != null)
				{
					string l = "Slutsats";
					// All three flag addresses go to one call with the ncNotes option, instead of
					// the chained calls used in GenerateReport.
					ReportPage.AddNoteCb3(l, this, TMvOtherInformationTopModel.cConclusionMemo, new string[]{"add-to-pm-conclusion", "add-to-letter-conclusion", "add-to-modified-conclusion"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
				}
			}
			finally
			{
				OtherInformationTopFrame.Free();
			}
		}
		
		public override bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			TMd Md = GetModelWithAddress(cConclusionMemo);
			// A memo of only spaces counts as empty after Trim, so this returns false; a missing
			// model also returns false.
			return ((Md != null)  &&  (!string.IsNullOrEmpty(SysUtils.Trim(((TStrMd) Md).Value))));
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static TMvOtherInformationTopModel GetOtherInformationTopModel(TMvOtherInformationTopModel.sa Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string aYear, [In] string FormId)
		{
			// Same address form as the audit report lookup: aYear + GroupString() + "/" + FormId,
			// lowercased.
			return (TMvOtherInformationTopModel) MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, SysUtils.AnsiLowerCase(aYear + TMvOtherInformationTopModel.sa.byy.GroupString() + "/" + FormId));
		}
		
		[Borland.Delphi.TMethod(4u)]
		public static TMvOtherInformationTopModel GetOtherInformationTopModel(TMvOtherInformationTopModel.sa Self, MvNavigationTreeUnit.TMvFormItemMd ItemMd)
		{
			// Takes the storage unit, year and form id from the navigation item.
			return GetOtherInformationTopModel(Self, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
		}
		
		public TMvOtherInformationTopModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd)
		{
		}
		
		[Borland.Delphi.TIdentifier("CreateXml")]
		public TMvOtherInformationTopModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.Value)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a)
		{
		}
		
		static TMvOtherInformationTopModel()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvOtherInformationTopUnit.Units.MvOtherInformationTopUnit).TypeHandle);
		}
	}
}
