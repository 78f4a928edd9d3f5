/*
 * Wraps the summary-review view frame in a class initializer. The static constructor calls
 * Initialize once, and Initialize has an empty body. A private nested class declares a typed
 * static field for the frame.
 */
namespace MvSummaryReviewViewUnit.Units
{
    using AuditConstUnit.Units;
    using AuditFormMdUnit.Units;
    using AuditMvViewUnit.Units;
    using AuditReportGeneratorUnit.Units;
    using AuditStorageUnit.Units;
    using AuditStrings.Units;
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.Consts;
    using Borland.Delphi.Dialogs;
    using Borland.Delphi.Graphics;
    using Borland.Delphi.StdCtrls;
    using Borland.Delphi.StrConst;
    using Borland.Delphi.SysInit;
    using Borland.Delphi.SysUtils;
    using Borland.Delphi.Units;
    using Borland.Delphi.Variants;
    using Borland.Delphi.Windows;
    using Borland.Vcl.Units;
    using ColorStyleUnit.Units;
    using ControlUtilsUnit.Units;
    using CYVEVIAMessagesUnit.Units;
    using CyveviaSystemTypes.Units;
    using MvCompanyDescriptionUnit.Units;
    using MvDocumentationGuideUnit.Units;
    using MvErrorNotationSummaryDocumentUnit.Units;
    using MvModelUnit.Units;
    using MvModelViewControlsUnit.Units;
    using MvNavigationTreeUnit.Units;
    using MvPlanningUnit.Units;
    using MvRichEditFormUnit.Units;
    using MvSummaryReviewUnit.Units;
    using MvUtilsUnit.Units;
    using ReTypes.Units;
    using RiskFrameUnit.Units;
    using ScaleUtilsUnit.Units;
    using System.Windows.Forms;
    using TopPanelFrameUnit.Units;
    
    
    public sealed class MvSummaryReviewViewUnit
    {
        /// <summary>
        /// The body is empty, so calling it has no effect, whether called directly or from the
        /// static constructor.
        /// </summary>
        public static void Initialize()
        {
        }
        
        /// <summary>
        /// The runtime runs this once, before the class's first static member access, and it only
        /// forwards to Initialize.
        /// </summary>
        static MvSummaryReviewViewUnit()
        {
            Initialize();
        }
        
        /// <summary>
        /// The frame field is private to this nested class, so code outside it cannot reach the
        /// field.
        /// </summary>
        private static class UnitTypes
        {
            private static TMvSummaryReviewFrame summaryReviewFrame;
        }
    }
}
