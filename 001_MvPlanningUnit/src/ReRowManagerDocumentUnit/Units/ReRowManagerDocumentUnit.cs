/*
 * Declares one byte constant and one process-wide flag for row manager documents; the class has no
 * methods, so all reading and setting of these values happens in code that uses it.
 */
namespace ReRowManagerDocumentUnit.Units {
using Borland.Delphi.Units;
using AccountRows.Units;
using MainAccountListUnit.Units;
using AccountVisualRows.Units;
using ErrorRegistrationUnit.Units;
using WorkPageRowAttributeUnit.Units;
using SruRowAttributeUnit.Units;
using KeyRatioRowAttributeUnit.Units;
using PostKodeRowAttributeUnit.Units;
using BaseAppStorageUnit.Units;
using CYVEVIAModelUnit.Units;
using DataModelTypes.Units;
using CustomVisualRows.Units;
using RowUnit.Units;
using RowAttributeUnit.Units;
using MvAccountReferenceModelUnit.Units;
using SplitAccountRowAttributeUnit.Units;
using Borland.Vcl.Units;
using AccountRowManagerSummation.Units;
using AuditConstUnit.Units;
using TemplateManagerUnit.Units;
using AccountRowManagerTypes.Units;
using RowManagerPrintoutUnit.Units;
using CountrySpecificBaseUnit.Units;
using RowAccountUnit.Units;
using SortedObjectListUnit.Units;
using AuditStorageUnit.Units;
using LogNetUnit.Units;
using AuditAppUnit.Units;
using AuditModelManagerUnit.Units;
using AuditStrings.Units;
using NavigationViewTypesUnit.Units;
using TorvaVio.Units;
using PelviZo.Units;
using AuditStorageUnitList.Units;
using AccountRowModelManagerUnit.Units;
using AccountsManagerInterfaceUnit.Units;
using CustomRuntimeVisualRows.Units;
using CustomDataRows.Units;

public sealed class ReRowManagerDocumentUnit
{
	#region Constants
	/// <summary>
	/// Byte code with value 1; as a const, it is compiled into each assembly that references it.
	/// </summary>
	public const byte rmm_GetCurrentRowManager = 1;
	#endregion
	#region Objects and variables
	/// <summary>
	/// Static and mutable, so one value is shared by every reader in the process; it starts false
	/// and keeps whatever the last writer set until something sets it again.
	/// </summary>
	public static bool CheckedForSpecifiedPrint = false;
	#endregion
}
}
