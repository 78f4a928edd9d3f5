/*
 * Wraps the assignment-entry print type in a class initializer. The static constructor calls the
 * empty Initialize once, and a private nested class declares one typed static field for the print
 * type.
 */
namespace PrintAssignmentEntryUnit.Units
{
    using AuditConstUnit.Units;
    using AuditPrint.Units;
    using AuditReportGeneratorUnit.Units;
    using AuditStorageUnit.Units;
    using AuditStrings.Units;
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.Consts;
    using Borland.Delphi.Graphics;
    using Borland.Delphi.StrConst;
    using Borland.Delphi.SysInit;
    using Borland.Delphi.SysUtils;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using CountrySpecificBaseUnit.Units;
    using FrameTypesUnit.Units;
    using CyveviaSystemTypes.Units;
    using MvAssignmentEntryUnit.Units;
    using MvModelUnit.Units;
    using MvNavigationTreeUnit.Units;
    using MvPlanningUnit.Units;
    using MvUtilsUnit.Units;
    using PrintPlanningUnit.Units;
    using RePaths.Units;
    using ReportTypesUnit.Units;
    using SignatureFrameUnit.Units;
    using System.Windows.Forms;
    
    
    public sealed class PrintAssignmentEntryUnit
    {
        public static void Initialize()
        {
        }
        
        /// <summary>
        /// This runs once, before the first static member access, and does nothing beyond calling
        /// the empty Initialize.
        /// </summary>
        static PrintAssignmentEntryUnit()
        {
            Initialize();
        }
        
        /// <summary>
        /// The field is private to this nested class, so neither the outer class nor other code can
        /// read or set it.
        /// </summary>
        private static class UnitTypes
        {
            private static TPrintAssignmentEntry printAssignmentEntry;
        }
    }
}
