/*
 * Three choices for which audit steps a printout covers; a zeroed value means aspoSelectedSteps.
 */
using Borland.Delphi;
using System;
namespace SelectAuditStepPrintoutOptionsFormUnit
{
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("SelectAuditStepPrintoutOptionsFormUnit")]
    public enum TAuditStepPrintoutOptions : byte
    {
        aspoSelectedSteps,
        aspoUnselectedSteps,
        aspoAllSteps
    }
}
