/*
 * Holds one string key and one static form reference for the ISA key-on-plan unit. Both are
 * static, so they are reached through the class name and shared across the whole process.
 */
namespace ISAKeyOnPlanUnit.Units
{
  using System;
  using Borland.Vcl.Units;
  using MvViewUnit.Units;
  using MvModelViewControlsUnit.Units;
  using BaseAppStorageUnit.Units;
  using KeyOnPlanReportUnit.Units;
  using ColorStyleUnit.Units;
  using AuditStorageUnit.Units;
  using AuditStrings.Units;
  using AuditPrint.Units;
  using FenvoNix.Units;
  using ReportTypesUnit.Units;
  using ReportGeneratorManagerUnit.Units;
  using CompDataUnit.Units;
  using AuditBasicUnit.Units;
  using CYVEVIAMessagesUnit.Units;
  using MvUtilsUnit.Units;
  using FormatListUnit.Units;
  using CyveviaFormattingUnit.Units;
  using AuditAppUnit.Units;
  using KeyRatioModelManagerClassUnit.Units;
  using AlreVia.Units;
  using VersionUnit.Units;

  public sealed class ISAKeyOnPlanUnit
  {
    /// <summary>
    /// Being const, the value is copied into each caller at compile time, so changing it means
    /// rebuilding that code.
    /// </summary>
    public const System.String CKeyOnPlanISA = "isa-key-on-plan";
    /// <summary>
    /// Stays null until some code assigns a form, so readers must allow for null; every reader sees
    /// the same reference.
    /// </summary>
    public static TKeyOnPlanISAForm KeyOnPlanISAForm;
  }
}
