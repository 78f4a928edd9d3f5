/*
 * Holds the state of an assignment-entry printout: the report, two grid models, a string list,
 * tariff and time-sum arrays, and budget hour and cost sums.
 */
using System.Runtime.InteropServices;
using MvModelUnit;
using AuditPrint;
using Borland.Vcl;
namespace PrintAssignmentEntryUnit
{
  /// <summary>
  /// Record
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TAssignmentEntryLocals
  {
    internal int DescriptionUsedWidth;
    internal TGridMd AssignmentGridModel;
    internal TAuditMvPrintout Report;
    /// <summary>
    /// In a default struct both arrays are null, so they must be assigned before they are indexed.
    /// </summary>
    internal double[] TariffArray;
    internal TStringList StringList;
    internal TGridMd GridModel;
    internal double[] SumTimeArray;
    internal double SumBudgetOperationHours;
    internal double SumBudgetOperationCost;
    internal double SumBudgetOperationCostLastYear;
  }
}
