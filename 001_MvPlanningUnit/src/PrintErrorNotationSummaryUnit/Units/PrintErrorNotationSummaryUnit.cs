namespace PrintErrorNotationSummaryUnit.Units
{
    using AddNoteActionUnit.Units;
    using AddNoteDialogUnit.Units;
    using AssignmentTypeUnit.Units;
    using AuditConstUnit.Units;
    using AuditFormMdUnit.Units;
    using AuditFrameUnit.Units;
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
    using CustMsgUnit.Units;
    using DecimalUtilsUnit.Units;
    using CyveviaSystemTypes.Properties;
    using CyveviaSystemTypes.Units;
    using MvErrorCommentUnit.Units;
    using MvErrorNotationSummaryDocumentUnit.Units;
    using MvMainErrorUnit.Units;
    using MvModelUnit.Units;
    using MvNavigationTreeUnit.Units;
    using MvTreeFrameUnit.Units;
    using PrintSuperUnit.Units;
    using RePaths.Units;
    using ReTypes.Units;
    using Serializer;
    using System.Windows.Forms;
    using TrendUtilsUnit.Units;
    using XmlCommonUnit.Units;
    using XmlCompUnit.Units;
    using XmlFrameUnit.Units;
    
    
    /// <summary>
    /// Holds only unit-level initialization for the error-notation summary print unit; it has no
    /// instance state, so the sealed class is never meant to be instantiated.
    /// </summary>
    public sealed class PrintErrorNotationSummaryUnit
    {
        public static void Initialize()
        {
        }
        
        /// <summary>
        /// The static constructor guarantees Initialize runs once before first use of any static
        /// member, in whatever order callers reach this class.
        /// </summary>
        static PrintErrorNotationSummaryUnit()
        {
            Initialize();
        }
        
        /// <summary>
        /// Never-read static fields; they only keep a reference to the type declared for this unit.
        /// </summary>
        private static class UnitTypes
        {
            private static TPrintErrorNotationSummary printErrorNotationSummary;
        }
    }
}
