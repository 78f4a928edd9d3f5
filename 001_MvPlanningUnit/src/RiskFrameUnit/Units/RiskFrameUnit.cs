/*
 * Defines the string keys for the inherent-risk grid, its notation and connection-list strings,
 * the special-risk toggle and the control-risk memo.
 */
using System.Windows.Forms;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using MvModelUnit.Units;
using MvModelViewControlsUnit.Units;
using NjFormActionUnit.Units;
using MvViewUnit.Units;
using MvEndlessControlUnit.Units;
using ReTypes.Units;
using AuditStrings.Units;
using MvUtilsUnit.Units;
using AuditReportGeneratorUnit.Units;
using PrintOwnReportUnit.Units;
using BaseAppStorageUnit.Units;
using MvNavigationTreeUnit.Units;
using ControlUtilsUnit.Units;
using ColorStyleUnit.Units;
using CYVEVIAMessagesUnit.Units;
using TopPanelFrameUnit.Units;
using AuditFormMdUnit.Units;
using AccountUnit.Units;
using UpdateAuditFormUnit.Units;
using MvCompanyDescriptionUnit.Units;
using MvDocumentationGuideUnit.Units;
using CountrySpecificBaseUnit.Units;
using AuditStorageUnit.Units;
using AuditBasicUnit.Units;
using MvAuditStepModelsUnit.Units;
using ScaleUtilsUnit.Units;

namespace RiskFrameUnit.Units
{
    /// <summary>
    /// Holds only constants, so callers use them through the type name and no instance is needed.
    /// </summary>
    public sealed class RiskFrameUnit
    {
        public const string cInherentRiskGrid = "inherentrisk-grid";
        public const string cInherentRiskNotationStr = "inherentrisknot-str";
        /// <summary>
        /// Both connection-list keys end in -str, like the notation key. Code that looks these up
        /// must use the values exactly as written.
        /// </summary>
        public const string cPostConnectionListStr = "postconnectionlist-str";
        public const string cAccountClaimConnectionListStr = "accountclaimconnection-str";
        public const string cInherentSpecialRiskToggel = "inherentspecialrisk-toggel";
        public const string cControlRiskMemo = "control-risk";
    }
}
