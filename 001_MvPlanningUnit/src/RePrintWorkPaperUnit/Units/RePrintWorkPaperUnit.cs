/*
 * Declares a sealed class whose only member is a static initialization method with an empty body,
 * so it holds no state and does nothing when called. Its using static directives put the static
 * members and constants of the listed classes in scope by bare name. These include the six
 * setting-name strings from MvWorkPaperViewUnit.
 */
using System.Runtime.CompilerServices;
using static RePrintWorkPaperUnit.Units.RePrintWorkPaperUnit;
using static MvModelUnit.Units.MvModelUnit;
using static Borland.Delphi.Units.System;
using static Borland.Vcl.Units.Windows;
using static Borland.Vcl.Units.Messages;
using static Borland.Vcl.Units.Variants;
using static Borland.Vcl.Units.Classes;
using static MvWorkPaperUnit.Units.MvWorkPaperUnit;
using static Borland.Vcl.Units.Graphics;
using static Borland.Vcl.Units.Controls;
using static Borland.Vcl.Units.Forms;
using static Borland.Vcl.Units.Dialogs;
using static Borland.Vcl.Units.Contnrs;
using static SelectWokPaperPrintoutOptionsFormUnit.Units.SelectWokPaperPrintoutOptionsFormUnit;
using static Borland.Vcl.Units.StdCtrls;
using static ReTypes.Units.ReTypes;
using static MvNavigationTreeUnit.Units.MvNavigationTreeUnit;
using static AuditPrint.Units.AuditPrint;
using static BaseAppStorageUnit.Units.BaseAppStorageUnit;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Vcl.Units.Math;
using static CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit;
using static Borland.Vcl.Units.StrUtils;
using static NjFormActionUnit.Units.NjFormActionUnit;
using static RiskFrameUnit.Units.RiskFrameUnit;
using static SignatureFrameUnit.Units.SignatureFrameUnit;
using static AuditStorageUnit.Units.AuditStorageUnit;
using static MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit;
using static CompDataUnit.Units.CompDataUnit;
using static MvUtilsUnit.Units.MvUtilsUnit;
using static MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit;
using static MvErrorOnPostUnit.Units.MvErrorOnPostUnit;
using static RePaths.Units.RePaths;
using static MvDocumentationGuideUnit.Units.MvDocumentationGuideUnit;
using static AccountRowModelCollectUnit.Units.AccountRowModelCollectUnit;
using static SelvoLia.Units.SelvoLia;
using static ReportTypesUnit.Units.ReportTypesUnit;
using static MemoTextSplitUnit.Units.MemoTextSplitUnit;
using static FormatListUnit.Units.FormatListUnit;
using static CyveviaFormattingUnit.Units.CyveviaFormattingUnit;
using static AuditStrings.Units.AuditStrings;
using static MvWorkPaperViewUnit.Units.MvWorkPaperViewUnit;
using static AuditAppUnit.Units.AuditAppUnit;
using static AuditConstUnit.Units.AuditConstUnit;
using static BasicFunctionsUnit.Units.BasicFunctionsUnit;
using static AlreVia.Units.AlreVia;

namespace RePrintWorkPaperUnit.Units
{
    /// <summary>
    /// The class is sealed and has no instance members. Code added inside it can refer to imported
    /// constants such as cSectionKey without naming their class.
    /// </summary>
    public sealed class RePrintWorkPaperUnit
    {
        /// <summary>
        /// Like the matching method in MvWorkPaperViewUnit, this one has an empty body. Calling the
        /// two in either order, or not at all, therefore changes nothing.
        /// </summary>
        public static void _InitializationSection()
        {
        }
    }
}
