/*
 * Attaches an "audit-process-list" model to the audit step template and fills it with the
 * processes for the storage's local language. AddProcessStructure finds the template and creates
 * the list only if it is missing. It hands the new list to AddLanguageDependentProcesses, which
 * delegates to a per-language process unit or shows a message for an unknown code.
 */
using AuditStorageUnit;
using BaseAppStorageUnit;
using Borland.Delphi;
using Borland.Vcl.Units;
using MvAuditStepModelsUnit;
using MvModelUnit;

namespace CnvToIncludeProcessUnit
{
    [TUnitName("CnvToIncludeProcessUnit")]
    public partial class TAuditStepWithProcessHandler
    {
	internal static void AddSweProcesses(TMd AuditProcessList)
	{
	    CnvToIncludeProcessSweUnit.Units.CnvToIncludeProcessSweUnit.SweProcesses(AuditProcessList);
	}

	internal static void AddNorProcesses(TMd AuditProcessList)
	{
	    CnvToIncludeProcessNorUnit.Units.CnvToIncludeProcessNorUnit.NorProcesses(AuditProcessList);
	}

	internal static void AddDanProcesses(TMd AuditProcessList)
	{
	    CnvToIncludeProcessNorUnit.Units.CnvToIncludeProcessNorUnit.NorProcesses(AuditProcessList);
	}

	internal static void AddEnuProcesses(TMd AuditProcessList)
	{
	    CnvToIncludeProcessEnuUnit.Units.CnvToIncludeProcessEnuUnit.EnuProcesses(AuditProcessList);
	}

	public static void AddProcessStructure(TBaseAppStorageUnit AppStorageUnit)
	{
	    TMd TemplateBase;
	    TAuditStorageUnit AuditStorageUnit;
	    TMd AuditProcessList;
	    AuditStorageUnit = (TAuditStorageUnit)AppStorageUnit;
	    TemplateBase = TAuditStepHandler.FindAuditStepTemplate(AuditStorageUnit);
	    if (TemplateBase != null)
	    {
		AuditProcessList = TemplateBase.FindModel("audit-process-list", false);
		// Processes are added only when the list is newly created, so repeated calls do not
		// duplicate entries; an existing list is left as it is, even if it is empty.
		if (AuditProcessList == null)
		{
		    AuditProcessList = TemplateBase.AddModel(new TMd("audit-process-list"), true);
		    AddLanguageDependentProcesses(AuditStorageUnit.LocalLanguage, AuditProcessList);
		}
	    }
	}

	public static void AddLanguageDependentProcesses(string LangStr, TMd AuditProcessList)
	{
	    if (SysUtils.AnsiSameText(LangStr, "sve"))
		AddSweProcesses(AuditProcessList);
	    else if ((SysUtils.AnsiSameText(LangStr, "nor")))
		AddNorProcesses(AuditProcessList);
	    else if ((SysUtils.AnsiSameText(LangStr, "dan")))
		AddDanProcesses(AuditProcessList);
	    else if ((SysUtils.AnsiSameText(LangStr, "enu")))
		AddEnuProcesses(AuditProcessList);
	    else
		Dialogs.ShowMessage("There is no processes implemented for this language in TAuditStepWithProcessHandler");
	}
    }
}
