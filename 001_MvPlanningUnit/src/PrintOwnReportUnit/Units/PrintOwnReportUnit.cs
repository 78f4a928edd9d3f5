/*
 * Collects data for a user-defined report by walking the navigation tree. TraverseTree visits each
 * node depth-first, parent before children, and hands it to CheckMd. CheckMd keeps only form nodes
 * that are not switched off and that the storage's country-specific rules accept for the report
 * options. For each such node, it looks up the form's model by address, adds a report page, lets
 * the form fill that page, and then gives ReportData the chance to drop it. The two methods share
 * no state beyond the ReportOptions and ReportData passed through every call.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using ReTypes;
using ReportTypesUnit;
using MvNavigationTreeUnit;
using CyveviaSystemTypes;
using BaseAppStorageUnit;
using FormatListUnit;
using CyveviaSystemUtils;
using AlreVia;
using SelvoLia;
using MvDescriptionListUnit;
using MvAuditStepModelsUnit;
using MvUtilsUnit;
using AccountUnit;
using CyveviaFormattingUnit;
using PrintoutGeneratorUnit;
using PrinterSettingsUnit;
using RenderOptionsUnit;
using OwnReportOptionsFormUnit;
using CompDataUnit;
using PrinterDeviceUnit;
using AuditPrint;
using AuditFormMdUnit;
using AuditStorageUnit;
using FenvoNix;
using ExternalDocumentUnit;
using MvModelUnit;
using ReportGeneratorManagerUnit;
using AccountClaimConnectionUnit;
using DataProviderInterfaceUnit;
using AuditBasicUnit;
using CYVEVIAMessagesUnit;
using AuditStrings;
using ExportAsRtfUnit;
using AttachedFileExtenderUnit;
using AuditWpRoutinesUnit;
using ReportCommonUnit;
using CountrySpecificBaseUnit;

// unit PrintOwnReportUnit;


namespace PrintOwnReportUnit.Units
{
    public sealed class PrintOwnReportUnit
    {
        /// <summary>
        /// Every check must pass before a page is added. A null node, a non-form node, a node with
        /// ManuallyChecked set to vsOff, a node the country-specific rules reject, or an address
        /// whose model is not a TAuditFormMd each leave ReportData unchanged.
        /// </summary>
        internal static void CheckMd([ System.Runtime.InteropServices.In]TItemMd TreeMd, [ System.Runtime.InteropServices.In]BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TOwnReportOptions ReportOptions, TOwnReportData ReportData)
        {
            if (TreeMd != null && (TreeMd is MvNavigationTreeUnit.TMvFormItemMd) && TreeMd.ManuallyChecked != TVisible.vsOff)
            {
                // AppStorageUnit must actually be a TAuditStorageUnit, because this direct cast
                // throws InvalidCastException otherwise. CountrySpecific and ModelManager are
                // reached only through it.
                AuditStorageUnit.TAuditStorageUnit aux = ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit));
                if (aux.CountrySpecific.IsFormInPageGroup(TreeMd, ReportOptions))
                {
                    // The tree node carries only an address. The model with the form's content is
                    // fetched from the model manager, and a missing or differently typed model is
                    // skipped.
                    TMd Md = aux.ModelManager.GetModelWithAddress(((MvNavigationTreeUnit.TMvFormItemMd)(TreeMd)).GetMvAddress());
                    if ((Md != null) && (Md is AuditFormMdUnit.TAuditFormMd))
                    {
                        AuditFormMdUnit.TAuditFormMd MvFormMd = ((AuditFormMdUnit.TAuditFormMd)(Md));
                        // The page is created with the node's caption before the form fills it, so
                        // AddOwnReportData writes into a page that is already part of ReportData.
                        TOwnReportPage PageData = ReportData.AddPage(TreeMd.Caption, TreeMd);
                        MvFormMd.AddOwnReportData(aux, TreeMd, ReportOptions, PageData);
                        // Runs right after filling, while this page is still the most recently
                        // added one.
                        ReportData.RemoveLastPageIfNoData();
                    }
                }
            }
            
        } // CheckMd

        /// <summary>
        /// Pre-order recursion: the node itself is checked first, then each child from index 0
        /// upward, so pages are added in tree order. Md must not be null, because ModelCount is
        /// called on it directly. Each child must be a TItemMd, or the cast throws. Recursion depth
        /// grows with tree depth.
        /// </summary>
        internal static void TraverseTree(MvNavigationTreeUnit.TItemMd Md, [ System.Runtime.InteropServices.In]BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TOwnReportOptions ReportOptions, TOwnReportData ReportData)
        {
            int ix3 = 0;
            
            CheckMd(Md, AppStorageUnit, ReportOptions, ReportData);
            // The child count is read once before the loop. For a leaf, lastIndex is -1, so the
            // loop body never runs.
            int lastIndex = Md.ModelCount() - 1;
            for (ix3 = 0; ix3 <= lastIndex; ix3 ++)
                TraverseTree((TItemMd)Md.GetModel(ix3), AppStorageUnit, ReportOptions, ReportData);
        } // TraverseTree

        /// <summary>
        /// As in the other units, starts the initializers of the listed dependencies, including
        /// AuditFormMdUnit, which leads back here through AuditReportGeneratorUnit.
        /// </summary>
        static PrintOwnReportUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(PrintOwnReportUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditPrint.Units.AuditPrint).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvWorkPaperUnit.Units.MvWorkPaperUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvDescriptionListUnit.Units.MvDescriptionListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountUnit.Units.AccountUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PrintoutGeneratorUnit.Units.PrintoutGeneratorUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PrinterDeviceUnit.Units.PrinterDeviceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FormatListUnit.Units.FormatListUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaFormattingUnit.Units.CyveviaFormattingUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(OwnReportOptionsFormUnit.Units.OwnReportOptionsFormUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PrinterSettingsUnit.Units.PrinterSettingsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ExportAsRtfUnit.Units.ExportAsRtfUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditWpRoutinesUnit.Units.AuditWpRoutinesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountClaimConnectionUnit.Units.AccountClaimConnectionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(FenvoNix.Units.FenvoNix).TypeHandle);
            Initialization();
        }

        /// <summary>
        /// Module initialization
        /// </summary>
        public static void Initialization()
        {
        } // PrintOwnReportUnit.Initialization

    } // PrintOwnReportUnit
} // PrintOwnReportUnit.Units
