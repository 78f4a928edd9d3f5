/*
 * Builds the language-specific audit step structure in a storage unit. AddAuditStepStructure casts
 * the storage to TAuditStorageUnit and goes on only if an audit step template is found. It then
 * passes the audit manager's local language to AddLanguageDependentAuditStepStructure, which picks
 * one per-language method that hands the storage to a language unit.
 */
using AuditStorageUnit;
using BaseAppStorageUnit;
using Borland.Vcl.Units;
using MvAuditStepModelsUnit;
using MvModelUnit;

namespace AuditStepStructureBaseUnit
{
    [Borland.Delphi.TUnitName("AuditStepStructureBaseUnit")]
    public partial class TAuditStepStructureHandler
    {
	internal static void AddSweAuditStepStructure(TBaseAppStorageUnit AppStorageUnit)
	{
	    MvAuditStep_Swe_Unit.Units.MvAuditStep_Swe_Unit.AddSwePosts(AppStorageUnit);
	}

	internal static void AddNorAuditStepStructure(TBaseAppStorageUnit AppStorageUnit)
	{
	    MvAuditStep_NO_Unit.Units.MvAuditStep_NO_Unit.AddNorwayPosts(AppStorageUnit, "all", false);
	}

	internal static void AddDanAuditStepStructure(TBaseAppStorageUnit AppStorageUnit)
	{
	}

	internal static void AddEnuAuditStepStructure(TBaseAppStorageUnit AppStorageUnit)
	{
	    MvAuditStep_Enu_Unit.Units.MvAuditStep_Enu_Unit.AddEnuPosts(AppStorageUnit);
	}

	public static void AddAuditStepStructure(TBaseAppStorageUnit AppStorageUnit)
	{
	    TMd StructuredBase;
	    TAuditStorageUnit AuditStorageUnit;
	    // A storage that is not a TAuditStorageUnit makes this cast throw InvalidCastException.
	    AuditStorageUnit = (TAuditStorageUnit)AppStorageUnit;
	    StructuredBase = TAuditStepHandler.FindAuditStepTemplate(AppStorageUnit);
	    if (StructuredBase != null)
		AddLanguageDependentAuditStepStructure(AuditStorageUnit.AuditManager.LocalLanguage, AuditStorageUnit);
	}

	public static void AddLanguageDependentAuditStepStructure(string LangStr, TBaseAppStorageUnit AppStorageUnit)
	{
	    // Codes match case-insensitively, so "SVE" selects Swedish; any other code adds nothing
	    // and reports nothing.
	    if (SysUtils.AnsiSameText(LangStr, "sve"))
		AddSweAuditStepStructure(AppStorageUnit);
	    else if ((SysUtils.AnsiSameText(LangStr, "nor")))
		AddNorAuditStepStructure(AppStorageUnit);
	    else if ((SysUtils.AnsiSameText(LangStr, "dan")))
		AddDanAuditStepStructure(AppStorageUnit);
	    else if ((SysUtils.AnsiSameText(LangStr, "enu")))
		AddEnuAuditStepStructure(AppStorageUnit);
	}
    }
}
