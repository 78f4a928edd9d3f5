/*
 * Declares string constants that name change notifications for menu items, item visibility,
 * template and document presence, and model-tree UI updates, plus one internal shared TStatusRules
 * instance. The static constructor first clears StatusRules, then forces the class constructors of
 * a long list of units to run in order, and only then calls InitializeUnit to create the
 * TStatusRules object. StatusRules is therefore non-null only after that whole sequence finishes.
 * Code elsewhere in the assembly reaches it through the internal field.
 */
using System;
using System.Runtime.CompilerServices;

namespace MvNavigationTreeUnit {
    namespace Units {
        public sealed class MvNavigationTreeUnit {
            /// <summary>
            /// These are plain text values, so any code that compares against them must match the
            /// exact spelling, case and spacing written here.
            /// </summary>
            public const string cMenuItemUpdated = "Menu item updated";
            public const string cItemVisibleUpdated = "Item visibile updated";
            public const string cWpTemplPresenceChange = "Wp Templ Presence change";
            public const string cWpDocPresenceChange = "Wp Doc Presence change";
            public const string cWpEditTemplPresenceChange = "Wp Edit Templ Presence change";
            public const string cModelTreeChanged_UpdateUI = "ModelTreeChanged_UpdateUI";

            /// <summary>
            /// Shared, mutable and internal. Every reader in the assembly gets the same instance,
            /// and any reassignment, such as the one in InitializeUnit, affects all of them at
            /// once.
            /// </summary>
            internal static TStatusRules StatusRules;

            static MvNavigationTreeUnit() {
                // Set to null before the dependency list runs. Any listed unit whose class
                // constructor reaches back into this class during the cycle sees null rather than
                // an object.
                StatusRules = null;
                // Some listed units, including AuditWpUtilsUnit and NavigationViewTypesUnit, list
                // this unit in turn. The runtime breaks that cycle by returning early on the same
                // thread, so their constructors can run while this one is still in progress.
                RequireUnits(
                    typeof(Borland.Delphi.Units.System),
                    typeof(Borland.Vcl.Units.Classes),
                    typeof(Borland.Vcl.Units.Contnrs),
                    typeof(Borland.Vcl.Units.Graphics),
                    typeof(Borland.Vcl.Units.ActnList),
                    typeof(Borland.Vcl.Units.XmlDoc),
                    typeof(Borland.Vcl.Units.XmlDom),
                    typeof(Borland.Vcl.Units.XmlIntf),
                    typeof(Borland.Vcl.Units.Variants),
                    typeof(AttachedFileExtenderUnit.Units.AttachedFileExtenderUnit),
                    typeof(NjFormActionUnit.Units.NjFormActionUnit),
                    typeof(MvModelUnit.Units.MvModelUnit),
                    typeof(ReTypes.Units.ReTypes),
                    typeof(PrintTreeUnit.Units.PrintTreeUnit),
                    typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit),
                    typeof(AuditWpUtilsUnit.Units.AuditWpUtilsUnit),
                    typeof(NavigationViewTypesUnit.Units.NavigationViewTypesUnit),
                    typeof(WordProcessorModelUnit.Units.WordProcessorModelUnit),
                    typeof(DocumentGeneratorModelUnit.Units.DocumentGeneratorModelUnit),
                    typeof(Borland.Vcl.Units.ComObj),
                    typeof(Borland.Vcl.Units.SysUtils),
                    typeof(SignatureFrameUnit.Units.SignatureFrameUnit),
                    typeof(MvDocumentationGuideUnit.Units.MvDocumentationGuideUnit),
                    typeof(ErrorRegistrationUnit.Units.ErrorRegistrationUnit),
                    typeof(MvUtilsUnit.Units.MvUtilsUnit),
                    typeof(DelphiUnityUnit.Units.DelphiUnityUnit),
                    typeof(CompDataUnit.Units.CompDataUnit),
                    typeof(MvWorkPaperUnit.Units.MvWorkPaperUnit),
                    typeof(Borland.Vcl.Units.StrUtils),
                    typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit),
                    typeof(NavigationUtilsUnit.Units.NavigationUtilsUnit),
                    typeof(AccountUnit.Units.AccountUnit),
                    typeof(MvEmptyDocUnit.Units.MvEmptyDocUnit),
                    typeof(RePrintTreeClassUnit.Units.RePrintTreeClassUnit),
                    typeof(AuditWpTemplateArchiveUnit.Units.AuditWpTemplateArchiveUnit),
                    typeof(ReportTypesUnit.Units.ReportTypesUnit),
                    typeof(PrintOverallAuditStrategyUnit.Units.PrintOverallAuditStrategyUnit),
                    typeof(ExportAsRtfUnit.Units.ExportAsRtfUnit),
                    typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils),
                    typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit),
                    typeof(AccountRowModelCollectUnit.Units.AccountRowModelCollectUnit),
                    typeof(AuditStorageUnit.Units.AuditStorageUnit),
                    typeof(AuditMvModelUnit.Units.AuditMvModelUnit),
                    typeof(AuditMvViewUnit.Units.AuditMvViewUnit),
                    typeof(AuditAppUnit.Units.AuditAppUnit),
                    typeof(LogNetUnit.Units.LogNetUnit),
                    typeof(WordProcessorModelManagerUnit.Units.WordProcessorModelManagerUnit),
                    typeof(WordProcessorViewOptionsUnit.Units.WordProcessorViewOptionsUnit),
                    typeof(AuditFormMdUnit.Units.AuditFormMdUnit),
                    typeof(AuditViewNavigatorUnit.Units.AuditViewNavigatorUnit),
                    typeof(AuditBasicUnit.Units.AuditBasicUnit),
                    typeof(AuditConstUnit.Units.AuditConstUnit),
                    typeof(CustMsgUnit.Units.CustMsgUnit),
                    typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit),
                    typeof(AuditStrings.Units.AuditStrings),
                    typeof(GenericCheckListDocumentUnit.Units.GenericCheckListDocumentUnit),
                    typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit),
                    typeof(NavigationViewInterface.Units.NavigationViewInterface),
                    typeof(DocumentGeneratorModelManagerUnit.Units.DocumentGeneratorModelManagerUnit),
                    typeof(DocumentGeneratorViewOptionsUnit.Units.DocumentGeneratorViewOptionsUnit),
                    typeof(CommandQueueUnit.Units.CommandQueueUnit),
                    typeof(ItemMdQueueCommand.Units.ItemMdQueueCommand),
                    typeof(AuditWpRoutinesUnit.Units.AuditWpRoutinesUnit),
                    typeof(AuditWpTemplateFunctionsUnit.Units.AuditWpTemplateFunctionsUnit),
                    typeof(AuditWpNavigatorUnit.Units.AuditWpNavigatorUnit),
                    typeof(ExecuteWpItemWithIdCommand.Units.ExecuteWpItemWithIdCommand),
                    typeof(ReMultiUser.Units.ReMultiUser),
                    typeof(BasicFunctionsUnit.Units.BasicFunctionsUnit),
                    typeof(ExternalDocumentUnit.Units.ExternalDocumentUnit),
                    typeof(PrintOverallAuditPlanUnit.Units.PrintOverallAuditPlanUnit),
                    typeof(PrintTotalAuditPlanUnit.Units.PrintTotalAuditPlanUnit),
                    typeof(PostConnectionUnit.Units.PostConnectionUnit),
                    typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit),
                    typeof(RiskFrameUnit.Units.RiskFrameUnit),
                    typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit),
                    typeof(PelviZo.Units.PelviZo),
                    typeof(CYVEVIANavigationUnit.Units.CYVEVIANavigationUnit),
                    typeof(MainFormInterface.Units.MainFormInterface),
                    typeof(DataModelTypes.Units.DataModelTypes),
                    typeof(AuditWpTemplateAttributeUnit.Units.AuditWpTemplateAttributeUnit),
                    typeof(AuditWpAttributeUnit.Units.AuditWpAttributeUnit));
                // Placed after RequireUnits so that StatusRules is created only after every
                // dependency's class constructor has been triggered.
                InitializeUnit();
            }

            /// <summary>
            /// Because this is public, a later call builds a fresh TStatusRules and replaces the
            /// shared one. Code that already holds the old reference keeps the old object.
            /// </summary>
            public static void InitializeUnit() {
                StatusRules = new TStatusRules();
            }

            /// <summary>
            /// Array order is the order in which the types are triggered. The runtime skips any
            /// type that is already initialized.
            /// </summary>
            private static void RequireUnits(params Type[] units) {
                foreach (Type unit in units)
                    RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
            }
        }
    }
}
