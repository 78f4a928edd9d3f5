/*
 * Wraps the error-notation-summary print type in a class initializer. The static constructor calls
 * the empty Initialize once, and a private nested class declares one typed static field for the
 * print type.
 */
namespace PrintErrorNotationSummaryUnit.Units
{
    using AuditConstUnit.Units;
    using AuditFormMdUnit.Units;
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
    using CyveviaSystemTypes.Units;
    using MvErrorNotationSummaryDocumentUnit.Units;
    using MvModelUnit.Units;
    using MvNavigationTreeUnit.Units;
    using RePaths.Units;
    using ReTypes.Units;
    using System.Windows.Forms;
    
    
    public sealed class PrintErrorNotationSummaryUnit
    {
        public static void Initialize()
        {
        }
        
        /// <summary>
        /// This runs once, before the first static member access, and only forwards to Initialize,
        /// which does nothing.
        /// </summary>
        static PrintErrorNotationSummaryUnit()
        {
            Initialize();
        }
        
        /// <summary>
        /// Access is limited to this nested class, which has no methods, so the field is never
        /// assigned.
        /// </summary>
        private static class UnitTypes
        {
            private static TPrintErrorNotationSummary printErrorNotationSummary;
        }
    }
}
