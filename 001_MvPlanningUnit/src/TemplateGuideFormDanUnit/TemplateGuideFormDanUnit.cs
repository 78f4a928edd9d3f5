/*
 * Lists four call origins for the template guide, from cftNew at ordinal 0 to cftOther at 3, and a
 * record holding one TAuditStorageUnit.
 */
using AuditStorageUnit;
using Borland.Delphi;
using System.Runtime.InteropServices;
using System;
namespace TemplateGuideFormDanUnit
{
  /// <summary>
  /// Enum
  /// </summary>
  [Borland.Delphi.TUnitName("TemplateGuideFormDanUnit")]
  public enum TCalledFromType : byte
  {
    cftNew,
    cftNewFinancialYear,
    cftSieImport,
    cftOther
  }
  /// <summary>
  /// Record
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TTemplateGuideLocals
  {
    internal TAuditStorageUnit AuditStorageUnit;
  }
}
