/*
 * Keeps one application-wide static value of type TPrintTreePrintingStatus in PrintTreeStatus. The
 * static constructor leaves it untouched, so it starts at the type's default value until code
 * assigns it.
 */
using Borland.Delphi;
using System.Windows.Forms;
using Borland.Vcl;
using PrintDlgUnit.Units;
using PrintTreeFrameUnit.Units;
using MvNavigationTreeUnit;
using PDFExportSettingsFormUnit.Units;
using CyveviaSystemTypes.Units;
using BaseAppStorageUnit;
using PrintTreeUnit.Units;
using RePaths.Units;
using MvFollowUpCheckListUnit.Units;
using MvModelUnit;
using MvWorkPaperUnit.Units;
using MvFundamentalDataUnit.Units;
using NavigationUtilsUnit.Units;
using AuditReportGeneratorUnit.Units;
using TopPanelFrameUnit.Units;
using DataProviderInterfaceUnit.Units;
using PrintReportGeneratorUnit.Units;
using MvEndlessControlUnit.Units;
using HelpSystemUnit.Units;
using ErrorRegistrationUnit.Units;
using WordProcessorModelUnit;
using WordProcessorModelManagerUnit.Units;
using AuditStorageUnit.Units;
#pragma warning disable 1591

namespace RePrintTreeClassUnit
{
    namespace Units
    {
        public sealed class RePrintTreeClassUnit
        {
            #region Global variables
            /// <summary>
            /// Public and static, so all callers read and write one shared value; a change made in
            /// one place is seen everywhere.
            /// </summary>
            public static TPrintTreePrintingStatus PrintTreeStatus;
            #endregion

            #region initialization
            /// <summary>
            /// Does not assign PrintTreeStatus, so the field keeps its default value.
            /// </summary>
            static RePrintTreeClassUnit()
            {
            }
            #endregion
        }
    }
}
