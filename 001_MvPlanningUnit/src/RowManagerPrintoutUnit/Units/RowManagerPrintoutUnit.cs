/*
 * Declares an empty sealed class with no constants, fields or methods; nothing here uses the
 * imported namespaces.
 */
namespace RowManagerPrintoutUnit.Units {
using Borland.Delphi.Units;
using CyveviaSystemTypes.Units;
using AuditPrint.Units;
using AccountRows.Units;
using AccountVisualRows.Units;
using BaseAppStorageUnit.Units;
using CustomVisualRows.Units;
using AuditStorageUnit.Units;
using MemoTextSplitUnit.Units;
using FormatListUnit.Units;
using CyveviaFormattingUnit.Units;
using ReportTypesUnit.Units;
using ReportGeneratorManagerUnit.Units;
using MvNavigationTreeUnit.Units;
using CountrySpecificBaseUnit.Units;
using CustomDataRows.Units;
using AlreVia.Units;
using AccountRowManagerTypes.Units;
using RowUnit.Units;
using CustomRuntimeVisualRows.Units;

/// <summary>
/// Sealed and memberless, so it cannot be extended and an instance carries no state.
/// </summary>
public sealed class RowManagerPrintoutUnit
{
}
}
