namespace CountrySpecificDanUnit {
    using AccountsManagerClientUnit;
    using AccountsManagerUnit;
    using ActionManagerUnit;
    using AdoDb;
    using PrivaRel;
    using ArbetsplanUnit;
    using AuditFrm;
    using AuditSekventialSamplingUnit;
    using AuditSequentialSamplingClientUnit;
    using AuditSequentialSamplingManagerUnit;
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.Dialogs;
    using Borland.Delphi.SysUtils;
    using Borland.Delphi.System;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using CheckOutUnit;
    using CommandAuditData;
    using Cursor;
    using DayPilot;
    using DelfinaData;
    using DelfinaDataClient;
    using DelfinaDataManager;
    using DelfinaDataProtocol;
    using Dialogs;
    using dk.cyvevia.Infrastructure.AccountManager.Interfaces;
    using dk.cyvevia.Infrastructure.AccountsManagerFactory.Facade;
    using dk.cyvevia.Infrastructure.Misc;
    using dk.cyvevia.Infrastructure.NavigationViewTypes;
    using dk.cyvevia.Infrastructure.ParentChildService.Interfaces;
    using dk.cyvevia.Infrastructure.RevisionProgramsService.Interfaces;
    using dk.cyvevia.Infrastructure.ServiceModuleHistoryService.Interfaces;
    using dk.cyvevia.Infrastructure.Signature;
    using dk.cyvevia.Infrastructure.SignatureClient;
    using dk.cyvevia.Infrastructure.StructInfo.Interface;
    using dk.cyvevia.Infrastructure.StructInfoService.Interface;
    using dk.cyvevia.Infrastructure.WordTransformationRules;
    using dk.cyvevia.Paragraph.HtmlComment;
    using dk.cyvevia.Paragraph.ISqlData;
    using dk.cyvevia.Paragraph.SqlData;
    using DocBase;
    using EDocumentationUnit;
    using FinancialYearsUnit;
    using FloatingForms;
    using GLOBALTYPEUNIT;
    using GraphPreParedData;
    using GraphUnit;
    using CYVEVIADataConnectionLibrary;
    using MVBorderPanel;
    using MvControls;
    using MvDialogs;
    using MvModelUnit;
    using MvNavigationTreeUnit;
    using MvRichEdit;
    using MvSruControls;
    using MvSummaryReviewUnit;
    using MyTableAdapterUnit;
    using NameAndValueControl;
    using NavigationManager;
    using NavigationViewUnit;
    using newacnt;
    using NJkDocumentDataHashSQLIT;
    using NumberProgressBar;
    using PreparationBaseLinkedFolder;
    using PrepPanel;
    using PrintableTextDlgNoCursor;
    using PublicTypeUnit;
    using ReportData;
    using ReportPreParedData;
    using SIEUnit;
    using WordDocumentBaseUnit;
    using WordListing;
    using WordProcessorUtilsUnit;
    
    
    public partial class TDanCountrySpecific : CountrySpecificBaseUnit.TBaseCountrySpecific {
        
        /// <summary>
        /// Builds the conclusion stage under TreeItem. Entries are tagged per documentation level,
        /// so the set of children differs between levels rather than being one fixed list.
        /// </summary>
        public override void CreateConclusionData(MvNavigationTreeUnit.TItemMd TreeItem) {
            // The summary head is the parent for every other conclusion entry. It carries all
            // eight levels, so the stage never appears without it. The AddModel result is cast
            // back to TItemMd so it can take children.
            MvNavigationTreeUnit.TItemMd node = ((MvNavigationTreeUnit.TItemMd)(TreeItem.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvSummaryReviewUnit.TMvSummaryReviewHeadModel.MetaTMvSummaryReviewHeadModel.Instance), "Sammenfatning af udført arbejde", 1356, "{1E3A239F-BB46-4BF3-9F39-CDE6A641B654}", true, true, MvNavigationTreeUnit.TItemType.itReportSubject, true), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)))))))), true)));
            // Expanded is set before the children are added. The flag is a plain property of the
            // node, so this order has no effect on which children it gets.
            node.Expanded = true;
            // This entry, the key ratio analysis and the summary memo share one five-level set.
            // They are left out at amFull_Min, amFull_Lim and amFull_Acc, so under those levels
            // the summary head holds only the follow-up entry.
            node.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel.MetaTMvErrorNotationSummaryModel.Instance), "total-error", "Opsummering af fejl og afvigelser", 1360, "{66AB0C7A-1BFA-4F5F-B883-5E86CCB28E53}", false, false, MvNavigationTreeUnit.TItemType.itNormal, true, MvNavigationTreeUnit.TVisible.visAny), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add))))), true);
            node.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvKeyRatioSummaryReviewUnit.TMvKeyRatioSummaryReviewModel.MetaTMvKeyRatioSummaryReviewModel.Instance), "Nøgletalsanalyse", 1358, "{DBD41EE1-AAF6-4123-BC41-88AEF6C465EE}", false, false, MvNavigationTreeUnit.TItemType.itNormal, true), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add))))), true);
            node.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvSummaryReviewUnit.TMvSummaryReviewOneModel.MetaTMvSummaryReviewOneModel.Instance), "Sammenfattende memo", 1343, "{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}", false, false, MvNavigationTreeUnit.TItemType.itNormal, true), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add))))), true);
            // Follow-up carries all eight levels, like its parent, so it is present under every
            // level the summary head is.
            node.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.MetaTMvFollowUpCheckListModel.Instance), "Opfølgning", 1501, "{445C7733-B13B-49FC-B6DA-447E7C66E8C3}", false, false, MvNavigationTreeUnit.TItemType.itNormal, true), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)))))))), true);
            // The three quality checklists use the same generic checklist model and differ only in
            // their string key and title. Their level sets do not overlap: this one covers
            // amMinimal, amLimited and amFull, the next covers only amFull_Full, and the last
            // covers only amFull_Add. So each of those levels shows exactly one checklist.
            // amFull_Min, amFull_Lim and amFull_Acc show none.
            node.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaTGenericCheckListModel.Instance), "reviewing-audit-summery", "Kvalitetssikring af udført revision (ISA 220)", 0, "{A1A2CC75-44C2-47DE-8668-25AE1AA1E3D9}", false, false, MvNavigationTreeUnit.TItemType.itNormal, true, MvNavigationTreeUnit.TVisible.visAny), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull))), true);
            // Covers only amFull_Full. If a level is added here, it must not also be added to the
            // other two checklists, or that level would show two quality checklists.
            node.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaTGenericCheckListModel.Instance), "reviewing-review-summery", "Kvalitetssikring af udført review (ISRE 2400)", 0, "{8B4F301B-8736-4BB4-A505-897B71739BE5}", false, false, MvNavigationTreeUnit.TItemType.itNormal, true, MvNavigationTreeUnit.TVisible.visAny), MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full), true);
            // Covers only amFull_Add, for the same reason.
            node.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaTGenericCheckListModel.Instance), "reviewing-extendedreview-summery", "Kvalitetssikring af udført udvidet gennemgang (Erklæringsbekendtgørelsen)", 0, "{FE1D0256-C9BC-4D03-B4AB-6D5CAA678919}", false, false, MvNavigationTreeUnit.TItemType.itNormal, true, MvNavigationTreeUnit.TVisible.visAny), MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add), true);
        }
        
        /// <summary>
        /// Builds three groups under ParentItem in this order: internal, external, and the audit
        /// opinion. Every group and every child carries all eight documentation levels, so the
        /// reporting stage looks the same at every level.
        /// </summary>
        public override void CreateReportingData(MvNavigationTreeUnit.TItemMd ParentItem) {
            // node is reused for each group. Each group's children must be added before node is
            // reassigned at the next group.
            MvNavigationTreeUnit.TItemMd node = ((MvNavigationTreeUnit.TItemMd)(ParentItem.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TItemMd("Internt", "{4D373CD1-260B-4B07-BD17-656FAC55BA32}", true, true, false, MvNavigationTreeUnit.TVisible.visAny), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)))))))), true)));
            node.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TItemMd("Noteringer under udførelsen", "{FE88E72E-E591-4B6D-9645-8498FC79E12E}", true, false, false, MvNavigationTreeUnit.TVisible.visAny), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)))))))), true);
            node.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TItemMd("Planlægningsmemo", "{{8931815c-2d10-4710-97b6-626c203b9d92}", true, false, false, MvNavigationTreeUnit.TVisible.visAny), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)))))))), true);
            node.Expanded = true;
            // This is added to ParentItem, not to the previous node, so it is a sibling of the
            // internal group.
            node = ((MvNavigationTreeUnit.TItemMd)(ParentItem.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TItemMd("Eksternt", "{4FC0A957-5DF3-4555-B4B4-5580A222188B}", true, true, false, MvNavigationTreeUnit.TVisible.visAny), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)))))))), true)));
            node.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TItemMd("Ledelsesbrev (BTL)", "{5B7D90CD-745D-4382-A9B3-B7E001B930FE}", true, false, false, MvNavigationTreeUnit.TVisible.visAny), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)))))))), true);
            node.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TItemMd("Andre dokumenter", "{C6785943-93DB-4C92-AB54-F09E64936056}", true, false, false, MvNavigationTreeUnit.TVisible.visAny), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)))))))), true);
            node.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TItemMd("Korrespondance", "{15A9F1E6-0EFF-47C7-BEB4-2A4F0121CAB5}", true, false, false, MvNavigationTreeUnit.TVisible.visAny), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)))))))), true);
            node.Expanded = true;
            // This group pairs the data form for choosing the opinion with a command entry that
            // shows the opinion.
            node = ((MvNavigationTreeUnit.TItemMd)(ParentItem.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TItemMd("Erklæring", "{EDAD9DAE-64F9-42E6-836F-71A7BA51D226}", true, true, false, MvNavigationTreeUnit.TVisible.visAny), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)))))))), true)));
            // The key "audit-report-data" and the Danish audit report model bind this form entry
            // to its document.
            node.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(AuditReportDanDocumentUnit.TMvAuditReportDanModel.MetaTMvAuditReportDanModel.Instance), "audit-report-data", "Valg af erklæring", 1447, "{ADC6B2C5-2E49-4834-A0AB-95D39DB235C3}", false, false, MvNavigationTreeUnit.TItemType.itNormal, true, MvNavigationTreeUnit.TVisible.visAny), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)))))))), true);
            // The command is referenced only by the string "ShowAuditReportCommand". A rename of
            // the command is not caught at compile time, so this literal must be changed with it.
            node.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TCommandItemMd("ShowAuditReportCommand", "Erklæring", MvNavigationTreeUnit.TItemType.itCommand, "{1F8F47EE-4F3B-4762-B8E0-6B08EC3698B9}", false, false, false), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)))))))), true);
            node.Expanded = true;
            // The caller does not expand the reporting stage node itself, unlike the other stages.
            // This line is where that node gets expanded. If it is removed, the reporting stage
            // starts collapsed.
            ParentItem.Expanded = true;
        }
        
        /// <summary>
        /// Builds and returns the whole navigation tree. The tree is a "data" root with two
        /// children. The first is basic data. The second is "Revision", which holds the planning,
        /// fieldwork, conclusion and reporting stages in that order. Each stage node is created
        /// here and filled by a virtual Create...Data method, so an override can change the
        /// contents of a stage without changing the tree's shape.
        /// </summary>
        public override MvNavigationTreeUnit.TItemMd TreeFactory() {
            MvNavigationTreeUnit.TItemMd auditNode;
            MvNavigationTreeUnit.TItemMd node;
            // The root is tagged with all eight levels but is not added under any parent. It is
            // the node returned to the caller.
            MvNavigationTreeUnit.TItemMd item = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TItemMd("data", "{97C5E447-87DA-43FD-9163-A714DE5FC905}", true, false, false, MvNavigationTreeUnit.TVisible.visAny), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc))))))));
            item.Expanded = true;
            // result is kept separately because item is the root handed back after all stages have
            // been attached.
            MvNavigationTreeUnit.TItemMd result = item;
            // The stage key comes from TActiveStage through the converter, not from a literal, so
            // it stays in step with the converter's string for that stage.
            node = ((MvNavigationTreeUnit.TItemMd)(item.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TItemMd("Grundlæggende oplysninger", NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asFundamentalData), "{39A96EA1-97E8-40C5-BD04-D0D639EFF310}", true, true, false, MvNavigationTreeUnit.TVisible.visAny), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)))))))), true)));
            node.Expanded = true;
            // Basic data is filled before the audit node is created, so it comes first among the
            // root's children.
            this.CreateFundamentalData(node);
            // "Revision" takes the literal key "audit" instead of a TActiveStage value. It groups
            // the four stages and is not a stage itself.
            auditNode = ((MvNavigationTreeUnit.TItemMd)(item.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TItemMd("Revision", "audit", "{D8A7461C-FBF4-40BC-A841-24EAB6E67BB5}", true, false, false, MvNavigationTreeUnit.TVisible.visAny), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)))))))), true)));
            auditNode.Expanded = true;
            node = ((MvNavigationTreeUnit.TItemMd)(auditNode.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TItemMd("Planlægning", NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asPlane), "{47C89EBB-FB43-4A85-A64D-19DF881451E9}", true, true, false, MvNavigationTreeUnit.TVisible.visAny), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)))))))), true)));
            node.Expanded = true;
            // Each stage's entries are added straight after its node is created. Because node is
            // reassigned next, this call must stay before that reassignment.
            this.CreatePlanningData(node);
            node = ((MvNavigationTreeUnit.TItemMd)(auditNode.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TItemMd("Udførelse", NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asExamening), "{9C791C62-77C3-458D-B0D4-23097D70C8AC}", true, false, false, MvNavigationTreeUnit.TVisible.visAny), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)))))))), true)));
            node.Expanded = true;
            this.CreateExameningData(node);
            node = ((MvNavigationTreeUnit.TItemMd)(auditNode.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TItemMd("Konklusion", NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asConclusion), "{F470ED0C-8625-4BEA-9F87-8BCF4744B179}", true, false, false, MvNavigationTreeUnit.TVisible.visAny), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)))))))), true)));
            node.Expanded = true;
            // Runs this class's CreateConclusionData unless a further subclass overrides it.
            this.CreateConclusionData(node);
            // Unlike the stages above, Expanded is not set here. CreateReportingData expands this
            // node through its ParentItem argument.
            node = ((MvNavigationTreeUnit.TItemMd)(auditNode.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(((TDanCountrySpecific.MetaTDanCountrySpecific)(Borland.Delphi.Units.System.GetMetaFromObject(this))), new MvNavigationTreeUnit.TItemMd("Rapportering", NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asReporting), "{EF160FA0-8ECC-40CF-A323-206547B6E51F}", true, false, false, MvNavigationTreeUnit.TVisible.visAny), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | (MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)))))))), true)));
            this.CreateReportingData(node);
            return result;
        }
    }
}
