/*
 * Keeps one application-wide static reference to a TNoPageBreakReport, which the static
 * constructor sets to null. Code that reads it must handle the null case until something assigns
 * it.
 */
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using PrintTreeUnit.Units;
using AuditPrint.Units;
using CyveviaSystemTypes.Units;
using RePaths.Units;
using PdfGeneratorUnit.Units;
using MailComponentUnit.Units;
using PritaVia.Units;
using MailManagerUnit.Units;
using SavePdfDialogUnit.Units;
using TigerConnectionUnit.Units;
using PrintTreeFrameUnit.Units;
using MvNavigationTreeUnit.Units;
using HelpSystemUnit.Units;
using AuditConstUnit.Units;
using BaseAppStorageUnit;
using WordProcessorModelUnit;
using RePrintTreeClassUnit.Units;
using AuditStorageUnit.Units;
using DataProviderInterfaceUnit.Units;
using MvWorkPaperUnit.Units;
using MvFundamentalDataUnit.Units;
using ErrorRegistrationUnit.Units;
using CYVEVIAMessagesUnit.Units;
#pragma warning disable 1591

namespace PrintDlgUnit
{
    namespace Units
    {
        public sealed class PrintDlgUnit
        {
            #region Global variables
            /// <summary>
            /// Public and static, so every caller shares this one slot and whatever was last stored
            /// in it.
            /// </summary>
            public static TNoPageBreakReport NoPageBreakReport;
            #endregion
            
            #region initialization
            static PrintDlgUnit()
            {
                // Reference fields already start as null, so this line only states the starting
                // value openly.
                NoPageBreakReport = null;
            }
            #endregion
        }
    }
}
