/*
 * A template model holding six named child values: description, guid, load date, an own-choices
 * flag, an add-high-risk-terms flag and a terms list. The parameterless constructor registers the
 * children under fixed address strings. Each typed getter finds its child by the same string on
 * first use and caches it in a field. A static predicate marks a term for auto-selection when its
 * value exceeds 75.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.SysUtils;
using MvModelUnit;


// This unit defines the key ratio template model
namespace KeyRatioTemplateModelUnit
{
[TUnitNameAttribute("KeyRatioTemplateModelUnit")]
public partial class TKeyRatioTemplateMd : TMd
{
	/* TKeyRatioTemplateMd.GetAddHighRiskTermsMd */
	internal TBoolMd GetAddHighRiskTermsMd()
	{
		TBoolMd Result;
		// On the first call the child is looked up by address and cast to TBoolMd, then cached. If
		// the lookup yields null, the field stays null and the next call looks it up again.
		if (FAddHighRiskTermsMd == null)
			FAddHighRiskTermsMd = (TBoolMd)(GetModelWithAddress("add-high-risk-terms"));
		Result = FAddHighRiskTermsMd;
		return Result;
	} /* TKeyRatioTemplateMd.GetAddHighRiskTermsMd */
	internal TDateMd GetLoadedDateMd()
	{
		TDateMd Result;
		if (FLoadedDateMd == null)
			FLoadedDateMd = (TDateMd)(GetModelWithAddress("load-date"));
		Result = FLoadedDateMd;
		return Result;
	} /* TKeyRatioTemplateMd.GetLoadedDateMd */
	internal TStrMd GetLoadedTemplateDescriptionMd()
	{
		TStrMd Result;
		if (FLoadedTemplateDescriptionMd == null)
			FLoadedTemplateDescriptionMd = (TStrMd)(GetModelWithAddress("description"));
		Result = FLoadedTemplateDescriptionMd;
		return Result;
	} /* TKeyRatioTemplateMd.GetLoadedTemplateDescriptionMd */
	internal TStrMd GetLoadedTemplateGuidMd()
	{
		TStrMd Result;
		if (FLoadedTemplateGuidMd == null)
			FLoadedTemplateGuidMd = (TStrMd)(GetModelWithAddress("guid"));
		Result = FLoadedTemplateGuidMd;
		return Result;
	} /* TKeyRatioTemplateMd.GetLoadedTemplateGuidMd */
	internal TBoolMd GetOwnChoicesMd()
	{
		TBoolMd Result;
		if (FOwnChoicesMd == null)
			FOwnChoicesMd = (TBoolMd)(GetModelWithAddress("own-choices"));
		Result = FOwnChoicesMd;
		return Result;
	} /* TKeyRatioTemplateMd.GetOwnChoicesMd */
	internal TStrMd GetTermsMd()
	{
		TStrMd Result;
		if (FTermsMd == null)
			FTermsMd = (TStrMd)(GetModelWithAddress("terms-list"));
		Result = FTermsMd;
		return Result;
	} /* TKeyRatioTemplateMd.GetTermsMd */
	/* TKeyRatioTemplateMd.Create */
	public TKeyRatioTemplateMd() : base("sel-template")
	{
		// The second argument of AddModel is true for all six registrations. The addresses here
		// are the keys that the getters search for.
		AddModel(new TStrMd("description", ""), true);
		AddModel(new TStrMd("guid", ""), true);
		// The load date starts at TDateTime zero.
		TMd TempMd = new TDateMd("load-date", (TDateTime)(0.0));
		AddModel(TempMd, true);
		// The own-choices flag starts as true, and the add-high-risk-terms flag below starts as
		// false.
		AddModel(new TBoolMd("own-choices", true, true), true);
		AddModel(new TBoolMd("add-high-risk-terms", false, true), true);
		AddModel(new TStrMd("terms-list", ""), true);
	} /* TKeyRatioTemplateMd.Create */

	/* TKeyRatioTemplateMd.AutoSelectTerm */
	[TMethodAttribute(4u)]
	public static bool AutoSelectTerm(TMetaKeyRatioTemplateMd Self, int Value)
	{
		bool Result;
		// The comparison is strict: 75 gives false and 76 gives true.
		Result = Value > 75;
		return Result;
	} /* TKeyRatioTemplateMd.AutoSelectTerm */
	[TIdentifierAttribute("CreateXml")]
	public TKeyRatioTemplateMd(IXMLNode ModelElement, string FileVersion, [In] TMd.__n61fe8b8c67aa6043a72eb7fa LODLoadRequirements = default(TMd.__n61fe8b8c67aa6043a72eb7fa)) : base(ModelElement, FileVersion, LODLoadRequirements)
	{
	} // Create

	[System.ComponentModel.Browsable(false)]
	public TStrMd LoadedTemplateDescriptionMd { get { return GetLoadedTemplateDescriptionMd(); } }
	[System.ComponentModel.Browsable(false)]
	public TStrMd LoadedTemplateGuidMd { get { return GetLoadedTemplateGuidMd(); } }
	[System.ComponentModel.Browsable(false)]
	public TDateMd LoadedDateMd { get { return GetLoadedDateMd(); } }
	[System.ComponentModel.Browsable(false)]
	public TBoolMd OwnChoicesMd { get { return GetOwnChoicesMd(); } }
	[System.ComponentModel.Browsable(false)]
	public TBoolMd AddHighRiskTermsMd { get { return GetAddHighRiskTermsMd(); } }
	[System.ComponentModel.Browsable(false)]
	public TStrMd TermsMd { get { return GetTermsMd(); } }
	static TKeyRatioTemplateMd()
	{
		// Runs the static constructor of the unit class before this type is first used.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioTemplateModelUnit.Units.KeyRatioTemplateModelUnit).TypeHandle);
	}
	/// <summary>
	/// The six cache fields are null until their getter first finds the matching child.
	/// </summary>
	internal TBoolMd FAddHighRiskTermsMd;
	internal TDateMd FLoadedDateMd;
	internal TStrMd FLoadedTemplateDescriptionMd;
	internal TStrMd FLoadedTemplateGuidMd;
	internal TBoolMd FOwnChoicesMd;
	internal TStrMd FTermsMd;
}
} // KeyRatioTemplateModelUnit
