/*
 * Names four template kinds, three audit step templates and a checklist, and a record whose bool
 * Result starts false.
 */
using Borland.Delphi;
using System.Runtime.InteropServices;
using System;
namespace TemplatesUnit
{
  /// <summary>
  /// Enum
  /// </summary>
  [Borland.Delphi.TUnitName("TemplatesUnit")]
  public enum TTemplate : byte
  {
    tpAuditStepTemplate,
    tpAuditStepTemplateAarsoppgjoer,
    tpAuditStepTemplateAarsregnskap,
    tpCheckList
  }
  /// <summary>
  /// Record
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct TTemplatesLocals
  {
    internal bool Result;
  }
}
