/*
 * Holds the evaluation-of-materiality-and-risk planning form. It adds four boolean view options on
 * top of the base planning page and keeps three view settings in plain fields. Both reporting
 * overrides produce nothing: AddOwnReportData adds no data and GenerateReport returns an empty
 * result.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.CompilerServices;
using MvPlanningUnit.Units;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace MvPlanningUnit
{
/*  MvPlanningUnit.TMvEvalOfMaterialityAndRiskPlanningModel  */
public partial class TMvEvalOfMaterialityAndRiskPlanningModel : TMvPlanningModel
{
	/// <summary>
	/// Backing state for the properties below. Only the setters change these fields, so values are
	/// not saved through the sub-models added in PageFactory.
	/// </summary>
	internal string FLastActivePost;
	internal bool FHideRowsWithoutBalance;
	internal bool FShowOnlyEssentialPosts;
	/// <summary>
	/// Form id constant for this planning form.
	/// </summary>
	public const string cFormId = "EvalOfMaterialityAndRisk";
	static TMvEvalOfMaterialityAndRiskPlanningModel()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvPlanningUnit.Units.MvPlanningUnit).TypeHandle);
	}

	/// <summary>
	/// FShowOnlyEssentialPosts is not assigned here and so starts as the default false.
	/// </summary>
	public TMvEvalOfMaterialityAndRiskPlanningModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base (ItemMd)
	{
		FLastActivePost = "";
		FHideRowsWithoutBalance = false;
	}

	public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In]string FormCaption)
	{
		// The base page is built first, then this form's options are appended after it.
		base.PageFactory(ItemMd, FormCaption);
		AuditStorageUnit.TAuditStorageUnit AuditStorage = (AuditStorageUnit.TAuditStorageUnit)(MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd));
		CountrySpecificBaseUnit.TBaseCountrySpecific CountrySpecific = AuditStorage.CountrySpecific;
		AddModel(new MvModelUnit.TBoolMd("show-cnv-msg", false, true), true);
		AddModel(new MvModelUnit.TBoolMd("hide-posts-without-balance", false, true), true);
		AddModel(new MvModelUnit.TBoolMd("show-only-essential-posts", false, true), true);
		// Unlike the other three options, which default to false, this one takes its default from
		// the storage's country-specific settings.
		AddModel(new MvModelUnit.TBoolMd("risks-on-post-with-high-materiality", CountrySpecific.SetOnlyRisksOnPostWithHighMaterialityDefaultValue(), true), true);
	}

	/// <summary>
	/// Adds no report data for this form.
	/// </summary>
	public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
	{
	}

	/// <summary>
	/// Returns a new, empty result, whatever the settings.
	/// </summary>
	public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings)
	{
		return new AuditReportGeneratorUnit.TReportGeneratorData();
	}

	[Browsable(false)]
	public string LastActivePost
	{
		get
		{
			return FLastActivePost;
		}
		set
		{
			FLastActivePost = value;
		}
	}

	[Browsable(false)]
	public bool HideRowsWithoutBalance
	{
		get
		{
			return FHideRowsWithoutBalance;
		}
		set
		{
			FHideRowsWithoutBalance = value;
		}
	}

	[Browsable(false)]
	public bool ShowOnlyEssentialPosts
	{
		get
		{
			return FShowOnlyEssentialPosts;
		}
		set
		{
			FShowOnlyEssentialPosts = value;
		}
	}

	[TIdentifier("CreateXml")]
	public TMvEvalOfMaterialityAndRiskPlanningModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, Optional, DefaultParameterValue(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) : base (ModelElement, FileVersion, a)
	{
	}
}

} // End of namespace MvPlanningUnit
