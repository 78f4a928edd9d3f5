/*
 * Holds a few public string constants for the audit storage area and no behavior. Callers read
 * them through the class name, and the many using directives import namespaces that nothing in
 * this class calls into.
 */
namespace AuditStorageUnit.Units {
using AuditModelManagerUnit.Units;
using BaseAppStorageUnit.Units;
using Borland.Delphi.Units;
using DataProviderUnit.Units;
using DataProviderInterfaceUnit.Units;
using CyveviaSystemTypes.Units;
using AccountsManagerInterfaceUnit.Units;
using AccountsManagerUnit.Units;
using DocumentGeneratorModelManagerUnit.Units;
using AccountRowManagerSummation.Units;
using AccountVisualRows.Units;
using AccountRows.Units;
using AccountUnit.Units;
using PrivaRel.Units;
using AuditAppUnit.Units;
using AuditBasicUnit.Units;
using AuditConstUnit.Units;
using AuditKeyRatioUnit.Units;
using AuditWpRoutinesUnit.Units;
using AuditStrings.Units;
using Borland.Vcl.Units;
using CustomDataRows.Units;
using CustomRuntimeVisualRows.Units;
using CustomVisualRows.Units;
using DataModelTypes.Units;
using DGDStyleModelManagerUnit.Units;
using ExternalDocumentUnit.Units;
using FileStorageUnit.Units;
using FinancialYearsManagerUnit.Units;
using KeyRatioModelManagerClassUnit.Units;
using TaStatementUnit.Units;
using StorageTypes.Units;
using TigerConnectionUnit.Units;
using TiClientInfoUnit.Units;
using KeyRatioUtilityClassesUnit.Units;
using LogNetUnit.Units;
using TorvaVio.Units;
using PelviZo.Units;
using CYVEVIADateUnit.Units;
using CyveviaSystemUtils.Units;
using DraleFen.Units;
using MvAssignmentEntryUnit.Units;
using MvAuditStepModelsUnit.Units;
using MvCalculationUnit.Units;
using MvDataProviderItemUnit.Units;
using MvDocumentationGuideUnit.Units;
using MvModelUnit.Units;
using MvNavigationTreeUnit.Units;
using OptionsUnit.Units;
using ProcessRowAttributeUnit.Units;
using RowAttributeUnit.Units;
using ReAptaSelectionTypeUnit.Units;
using RePaths.Units;
using ReMultiUser.Units;
using NavigationViewInterface.Units;
using NjConstUnit.Units;
using SimpleCheckoutTypesUnit.Units;
using ViewUtils.Units;
using CYVEVIAMessagesUnit.Units;
using WordProcessorModelManagerUnit.Units;
using WordProcessorModelUnit.Units;
using WpItemMdTreeBuilderInterfaceUnit.Units;
using WorkPageRowAttributeUnit.Units;
using StorageManagerUnit.Units;
using SimpleObjects.Units;
using KeyRatioReportsHelperUnit_NoMonitor_UseFromApp.Units;
using KeyRatioCalculatedValueModelUnit.Units;

/// <summary>
/// Sealed, with nothing but constants, so it keeps no state; C# copies each const value into every
/// assembly that reads it at compile time, so a changed value reaches those assemblies only after
/// they are rebuilt.
/// </summary>
public sealed class AuditStorageUnit
{
	#region Constants
	/// <summary>
	/// Lowercase identifier text; using this constant rather than repeating the literal keeps every
	/// reference to the key ratio row manager id spelled the same.
	/// </summary>
	public const string KeyRatioVisualRowManagerId = "keyratio";
	/// <summary>
	/// Message text for a failed conversion, kept in one place so every caller reports the same
	/// wording.
	/// </summary>
	public const string cConversionFail = "The conversion failed";
	/// <summary>
	/// Bare file name with no folder part, so whichever code opens it has to supply the directory
	/// itself.
	/// </summary>
	public const string CAptaTestQuestionsFile = "AptaTestQuestions.xml";
	/// <summary>
	/// Also a bare file name; the caller resolves where the conversion list actually lives.
	/// </summary>
	public const string CConversionListFile = "ConversionList.xml";
	#endregion
}
}
