namespace PrintAssignmentEntryUnit.Units
{
    using AddNoteActionUnit.Units;
    using AddNoteDialogUnit.Units;
    using AssignmentTypeUnit.Units;
    using AuditConstUnit.Units;
    using AuditPrint.Units;
    using AuditReportGeneratorUnit.Units;
    using AuditStorageUnit.Units;
    using AuditStrings.Units;
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.Consts;
    using Borland.Delphi.Graphics;
    using Borland.Delphi.RTLConsts;
    using Borland.Delphi.StrConst;
    using Borland.Delphi.SysInit;
    using Borland.Delphi.SysUtils;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using CountrySpecificBaseUnit.Units;
    using CustMsgUnit.Units;
    using ExternalDocumentAccess.Units;
    using ExternalDocumentRepository.Units;
    using FrameTypesUnit.Units;
    using JLFnuttUnit.Units;
    using CyveviaSystemTypes.Properties;
    using CyveviaSystemTypes.Units;
    using MvAssignmentEntryUnit.Units;
    using MvModelUnit.Units;
    using MvNavigationTreeUnit.Units;
    using MvPlanningUnit.Units;
    using MvUtilsUnit.Units;
    using PrintPlanningUnit.Units;
    using PrintSuperUnit.Units;
    using RePaths.Units;
    using ReportTypesUnit.Units;
    using Serializer;
    using SignatureFrameUnit.Units;
    using System.Windows.Forms;
    using XmlCommonUnit.Units;
    
    
    /// <summary>
    /// Unit-level holder for assignment-entry printing; it carries no state beyond the type
    /// reference below.
    /// </summary>
    public sealed class PrintAssignmentEntryUnit
    {
        public static void Initialize()
        {
        }
        
        /// <summary>
        /// The static constructor calls Initialize once, the first time this class is touched, so
        /// per-unit setup belongs in Initialize rather than in callers.
        /// </summary>
        static PrintAssignmentEntryUnit()
        {
            Initialize();
        }
        
        /// <summary>
        /// The private field only refers to the print type and is never read or assigned, so it
        /// stays null.
        /// </summary>
        private static class UnitTypes
        {
            private static TPrintAssignmentEntry printAssignmentEntry;
        }
    }
}
