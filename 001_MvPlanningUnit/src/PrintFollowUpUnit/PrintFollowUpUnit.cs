/*
 * Declares a sealed class whose only member is an empty static constructor. It holds no state or
 * behaviour, so nothing here depends on call order or setup.
 */
using Borland.Vcl;
using PrintDlgUnit.Units;
using System.Windows.Forms;
using BaseAppStorageUnit;
using CyveviaSystemTypes.Units;
using MemoTextSplitUnit.Units;
using FrameTypesUnit.Units;
using MvFollowUpCheckListUnit.Units;
using AuditPrint.Units;
using SelvoLia.Units;
using MvModelUnit;
using MvFundamentalDataUnit.Units;
using MvFundamentalDataUnit;
using Borland.Delphi;
using TopPanelFrameUnit.Units;
using RePaths.Units;
using NavigationUtilsUnit.Units;
using MvNavigationTreeUnit.Units;
using SignatureFrameUnit.Units;
using ReTypes.Units;
using PrintOwnReportUnit.Units;
using AuditFormMdUnit.Units;
using AuditStorageUnit.Units;
using AuditStrings.Units;
using AuditConstUnit.Units;
using AuditReportGeneratorUnit.Units;
using WordProcessorModelUnit;
#pragma warning disable 1591

namespace PrintFollowUpUnit
{
    namespace Units
    {
        /// <summary>
        /// The class has no fields, properties or methods to use.
        /// </summary>
        public sealed class PrintFollowUpUnit
        {
            #region initialization
            /// <summary>
            /// An empty static constructor, so first use of the type runs no code.
            /// </summary>
            static PrintFollowUpUnit()
            {
            }
            #endregion
        }
    }
}
