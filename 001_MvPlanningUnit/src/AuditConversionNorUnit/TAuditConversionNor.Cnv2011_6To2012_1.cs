/*
 * Converts a stored audit document's navigation tree and data models to a new layout. It does this
 * by finding tree items by GUID, copying their children into newly built groups, removing the old
 * groups and inserting the new ones at fixed positions. It also renames captions and form ids and
 * runs CnvTreeItemAndFormModel over a series of forms. Further steps append new string and bool
 * child models under "/root/years[1]/", copy one risk value, and rewrite the account claims of
 * audit posts. Every method reads the same AppStorageUnit, cast to TAuditStorageUnit, and the
 * order of steps inside each method matters.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Classes;
using AuditConversionUnit;
using CountrySpecificBaseUnit;
using GenericCheckListDocumentUnit;

//2011_6_TO_2012_1
namespace AuditConversionNorUnit
{
    public partial class TAuditConversionNor : TAuditConversion
    {
        /// <summary>
        /// Restructures the examining part of the tree and converts its forms. It moves the
        /// children of the mat group into a new incoming-balance form item, places that item first
        /// under group 9C791C62, and renames two "head" form ids before their forms are converted.
        /// It also adds new checklist items to the reporting and account groups.
        /// </summary>
        internal void Cnv2011_6_TO_2012_1ExameningDataTree()
        {
            // All GUID lookups below search this storage; the cast throws InvalidCastException if
            // AppStorageUnit is not a TAuditStorageUnit.
            AuditStorageUnit.TAuditStorageUnit storage = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;
            RemoveForm("{3AB16D50-8A8A-421A-8E5A-06BB0309A9AE}", "{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}");
            // The result is used without a null check, so the mat group must exist in the tree
            // before this step runs.
            MvNavigationTreeUnit.TItemMd matGroup = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{978FB9BC-9F78-4829-BFC1-62D2ECA26C89}", storage);//mat group
            // The new group is built before the loop so the copied children have a parent to go
            // into. It is wrapped by SetSmallDocumentation with fm.bms, the same wrapper used for
            // the other new groups in this file.
            MvNavigationTreeUnit.TItemMd newMatGroup = TBaseCountrySpecific.SetSmallDocumentation(TBaseCountrySpecific.fm.bms,
                new MvNavigationTreeUnit.TMvFormItemMd(TGenericCheckListModel.kk.brm.ClassName(), "Incomming balance", "Gjennomgang av inngående balanse", 1345, "{A26B0DE0-8A4C-4311-9C36-260A2276C2B1}", false, true, MvNavigationTreeUnit.TItemType.ChildWithModel, true, MvNavigationTreeUnit.TVisible.On), true);
            // Children are copied while the mat group is still in the tree, before the RemoveForm
            // call below that takes it out.
            for (int i=0; i< matGroup.ModelCount(); i++)
            {
                // Each child must be a TItemMd, or the cast throws InvalidCastException.
                MvNavigationTreeUnit.TItemMd newSubItem = (MvNavigationTreeUnit.TItemMd)matGroup.GetModel(i);
                // The result of DuplicateByStreaming, made with the storage's model manager, is
                // what gets attached, not the child object itself.
                MvModelUnit.TMd dupl = MvModelUnit.TModelManager.DuplicateByStreaming(storage.ModelManager, newSubItem, "");
                newMatGroup.AddModel(dupl, true);
            }
            // Runs only after every child has been copied into newMatGroup.
            RemoveForm("{978FB9BC-9F78-4829-BFC1-62D2ECA26C89}", "{9C791C62-77C3-458D-B0D4-23097D70C8AC}");
            // 9C791C62 is the GUID passed as the second argument of the removal just above; the
            // new group becomes its first child.
            MvNavigationTreeUnit.TItemMd newGroup = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9C791C62-77C3-458D-B0D4-23097D70C8AC}", storage);
            newGroup.InsertModel(0, newMatGroup, true);
            // Here the same incoming-balance model is passed as both the first and last argument,
            // and the form id is "Incomming balance", matching the caption given to the new item.
            CnvTreeItemAndFormModel(MvIncommingBalanceUnit.TMvIncommingBalanceModel.rq.byo, "Incomming balance", "TMvIncommingBalanceDoc", MvIncommingBalanceUnit.TMvIncommingBalanceModel.rq.byo);

            // Called after the tree edits above and before the form conversions that follow, with
            // the tree model fetched through GetTreeModel(true).
            SetTreeItemAndGetFormFileOrder(storage.GetTreeModel(true));

            // Each of these checklist conversions passes kk.brm as both model arguments; only the
            // form id and the document class name differ from call to call.
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "head", "TMvClosingAuditHeadDoc", TGenericCheckListModel.kk.brm);
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "bookkeeping-act", "TMvBookkeepingCACheckListDoc", TGenericCheckListModel.kk.brm);
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "money-laundering", "TMvMoneyCACheckListDoc", TGenericCheckListModel.kk.brm);
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "evaluation-of-irregularity-and-errors", "TMvEvaluationCACheckListDoc", TGenericCheckListModel.kk.brm);
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "communication", "TMvCommunicationCACheckListDoc", TGenericCheckListModel.kk.brm);
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "related-party", "TMvRelatedCACheckListDoc", TGenericCheckListModel.kk.brm);
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "service-organization", "TMvServiceCACheckListDoc", TGenericCheckListModel.kk.brm);
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "using-other-experts-work", "TMvUsingCACheckListDoc", TGenericCheckListModel.kk.brm);
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "event-after-the-balance-sheet-date", "TMvEventCACheckListDoc", TGenericCheckListModel.kk.brm);
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "going-on-concern", "TMvGoingCACheckListDoc", TGenericCheckListModel.kk.brm);
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "written-statement-from-the-board-of-directors", "TMvStatementCACheckListDoc", TGenericCheckListModel.kk.brm);

            // Same GUID as the second argument of the first RemoveForm in this method. The result
            // is not null-checked.
            MvNavigationTreeUnit.TItemMd reportingGroup = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}", storage);//reporting
            // Two items go to fixed positions and two are appended. The group ends up with the
            // declaration item first, directors-compliance second, its earlier children next, then
            // panthers-securities and other-requirements.
            reportingGroup.InsertModel(0, TBaseCountrySpecific.SetSmallDocumentation(TBaseCountrySpecific.fm.bms,
                new MvNavigationTreeUnit.TItemMd("Fullstendighetserklæring", "{BDBCCD50-7954-4878-A88F-69C27EDBAD40}", true, false, false, MvNavigationTreeUnit.TVisible.On), true), true);
            reportingGroup.InsertModel(1, new MvNavigationTreeUnit.TMvFormItemMd(TGenericCheckListModel.kk.brm.ClassName(),
                "directors-compliance-with-the-formalities", "Forvaltning og overholdelse av lover og forskrifter", 0, "{65F3F1EF-9993-45A9-A14A-71516A83D9D2}", false, false, MvNavigationTreeUnit.TItemType.Child, true, MvNavigationTreeUnit.TVisible.On), true);
            reportingGroup.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(TGenericCheckListModel.kk.brm.ClassName(),
                "panthers-securities-and-contingent-liabilities", "Pantstillelse og sikkerhetsstillelse", 0, "{1AC9A944-EE41-42A5-A42E-F52F0248ACD4}", false, false, MvNavigationTreeUnit.TItemType.Child, true, MvNavigationTreeUnit.TVisible.On), true);
            reportingGroup.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(TGenericCheckListModel.kk.brm.ClassName(),
                "other-requirements", "Andre revisjonsoppgaver", 0, "{DB7DD3CB-CDE9-48ED-BDBD-C81F3B163E62}", false, false, MvNavigationTreeUnit.TItemType.Child, true, MvNavigationTreeUnit.TVisible.On), true);

            //footnote - accounting note
            MvNavigationTreeUnit.TMvFormItemMd fn = MvNavigationTreeUnit.TMvFormItemMd.FindFormItemMd(MvNavigationTreeUnit.TMvFormItemMd.fk.bmq, "TMvAssessmentHeadDoc", "head", ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).GetTreeModel(true));
            // The form id "head" is shared by several form items; it is also used for
            // TMvClosingAuditHeadDoc above and TMvReviewAccountsHeadDoc below. The lookup matches
            // on document class and form id, and the id is changed before the conversion call,
            // which is given the new id "assesm-head".
            fn.FormId = "assesm-head";
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "assesm-head", "TMvAssessmentHeadDoc", TGenericCheckListModel.kk.brm);
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "assesm", "TMvAssessMDoc", TGenericCheckListModel.kk.brm);
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "accounting-note", "TMvAccountingNoteDoc", TGenericCheckListModel.kk.brm);
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "note", "TMvNoteDoc", TGenericCheckListModel.kk.brm);
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "cashflow", "TMvCashFlowDoc", TGenericCheckListModel.kk.brm);
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "koncern", "TMvKoncernDoc", TGenericCheckListModel.kk.brm);

            MvNavigationTreeUnit.TItemMd accountGroup = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}", storage);//account
            // The FSCP checklist becomes the first child of the account group; the result of the
            // group lookup is not null-checked.
            accountGroup.InsertModel(0, new MvNavigationTreeUnit.TMvFormItemMd(TGenericCheckListModel.kk.brm.ClassName(),
                "fscp", "Regnskapsavslutning (FSCP)", 0, "{BDF32ABE-249C-4F91-9408-7025FE970B72}", false, false, MvNavigationTreeUnit.TItemType.Child, true, MvNavigationTreeUnit.TVisible.On), true);

            MvNavigationTreeUnit.TItemMd reviewAccountGroup = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}", storage);//review account
            // Same pattern as the assessment head: the item found by document class plus "head"
            // gets the distinct id "accounts-head" before it is converted under that id.
            MvNavigationTreeUnit.TMvFormItemMd accountFin = MvNavigationTreeUnit.TMvFormItemMd.FindFormItemMd(MvNavigationTreeUnit.TMvFormItemMd.fk.bmq,
                                            "TMvReviewAccountsHeadDoc", "head", ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).GetTreeModel(true));
            accountFin.FormId = "accounts-head";
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "accounts-head", "TMvReviewAccountsHeadDoc", TGenericCheckListModel.kk.brm);
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "Accounts", "TMvReviewAccountsMDoc", TGenericCheckListModel.kk.brm);
        }
        /// <summary>
        /// Converts the summary, error-notation, key-ratio, follow-up and first checklist forms of
        /// the conclusion stage, then removes two items under group 6B1063C8.
        /// </summary>
        internal void Cnv2011_6_TO_2012_1ConclusionDataTree()
        {
            AuditStorageUnit.TAuditStorageUnit storage = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;
            // Unlike most calls, the first model argument (the summary head model) differs from
            // the last (the summary model); the form id comes from the head model's
            // HardCodedFormId.
            CnvTreeItemAndFormModel(MvSummaryReviewUnit.TMvSummaryReviewHeadModel.mt.btu, MvSummaryReviewUnit.TMvSummaryReviewHeadModel.mt.btu.HardCodedFormId(), "TMvSummaryReviewHeadDoc", MvSummaryReviewUnit.TMvSummaryReviewModel.ll.bsn);
            CnvTreeItemAndFormModel(MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel.ln.bsp, "total-error", "TMvErrorNotationSummaryDoc", MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel.ln.bsp);
            CnvTreeItemAndFormModel(MvKeyRatioSummaryReviewUnit.TMvKeyRatioSummaryReviewModel.pe.bwc, MvKeyRatioSummaryReviewUnit.TMvKeyRatioSummaryReviewModel.pe.bwc.HardCodedFormId(), "TMvKeyRatioSummaryReviewDoc", MvKeyRatioSummaryReviewUnit.TMvKeyRatioSummaryReviewModel.pe.bwc);
            // The form id is taken from the summary-one model, while both model arguments are the
            // summary model.
            CnvTreeItemAndFormModel(MvSummaryReviewUnit.TMvSummaryReviewModel.ll.bsn, MvSummaryReviewUnit.TMvSummaryReviewOneModel.mf.bth.HardCodedFormId(), "TMvSummaryReviewOneDoc", MvSummaryReviewUnit.TMvSummaryReviewModel.ll.bsn);
            CnvTreeItemAndFormModel(MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk.bsm, MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId(), "TMvFollowUpOnCheckListDoc", MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk.bsm);
            CnvTreeItemAndFormModel(TGenericCheckListModel.kk.brm, "reviewing-audit-summery", "TMvFirstEACheckListDoc", TGenericCheckListModel.kk.brm);
            // The removals come after all conversions in this method.
            RemoveForm("{6B1063C8-9FC7-4166-928A-5F3693FC2EA2}", "{1E3A239F-BB46-4BF3-9F39-CDE6A641B654}");//delete conclusion
            RemoveForm("{6B1063C8-9FC7-4166-928A-5F3693FC2EA2}", "{F470ED0C-8625-4BEA-9F87-8BCF4744B179}");//delete conclusion file
        }
        /// <summary>
        /// Ensures a group captioned "Rapportering" with GUID EF160FA0 exists, renames one
        /// correspondence item, and appends two items to the reporting group.
        /// </summary>
        internal void Cnv2011_6_TO_2012_1ReportingDataTree()
        {
            AuditStorageUnit.TAuditStorageUnit storage = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;
            // If the reporting group already exists only its caption is set. Otherwise it is built
            // from the konkl group. A second run therefore takes the first branch instead of
            // building the group again.
            MvNavigationTreeUnit.TItemMd concl = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{EF160FA0-8ECC-40CF-A323-206547B6E51F}", storage);
            if (concl != null)
                concl.Caption = "Rapportering";
            else
            {
                concl = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{90FBBA53-9900-4F26-AB3A-90A401DC8C14}", storage);//konkl group
                if (concl != null)
                {
                    // Looked up before the removal below and used without a null check, so the
                    // storage report group must exist whenever the konkl group does.
                    MvNavigationTreeUnit.TItemMd storageReport = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{D8A7461C-FBF4-40BC-A841-24EAB6E67BB5}", storage);//storage report group
                    // The new group gets GUID EF160FA0, the same GUID searched for at the start of
                    // this method and again after this branch.
                    MvNavigationTreeUnit.TItemMd group = TBaseCountrySpecific.SetSmallDocumentation(TBaseCountrySpecific.fm.bms,
                        new MvNavigationTreeUnit.TItemMd("Rapportering", NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asReporting), "{EF160FA0-8ECC-40CF-A323-206547B6E51F}", true, false, false, MvNavigationTreeUnit.TVisible.On), true);
                    // As in the examining step, children are copied before RemoveForm runs, and
                    // each child must cast to TItemMd.
                    for (int i = 0; i < concl.ModelCount(); i++)
                    {
                        MvNavigationTreeUnit.TItemMd newSubItem = (MvNavigationTreeUnit.TItemMd)concl.GetModel(i);
                        MvModelUnit.TMd dupl = MvModelUnit.TModelManager.DuplicateByStreaming(storage.ModelManager, newSubItem, "");
                        group.AddModel(dupl, true);
                    }
                    RemoveForm("{90FBBA53-9900-4F26-AB3A-90A401DC8C14}", "{D8A7461C-FBF4-40BC-A841-24EAB6E67BB5}");
                    // The rebuilt group becomes the first child of the storage report group.
                    storageReport.InsertModel(0, group, true);
                }
            }

            MvNavigationTreeUnit.TItemMd otherCorresp = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{4FC0A957-5DF3-4555-B4B4-5580A222188B}", storage);
            if (otherCorresp != null)
            {
                // Takes the third child (index 2), so the group must have at least three children
                // when it exists.
                MvNavigationTreeUnit.TItemMd other = (MvNavigationTreeUnit.TItemMd)otherCorresp.GetModel(2);
                other.Caption = "Andre eksterne korrespondanser";
            }

            // Looked up again because the group may have been created in the else branch above. It
            // is null only when neither the reporting nor the konkl group was found.
            MvNavigationTreeUnit.TItemMd report = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{EF160FA0-8ECC-40CF-A323-206547B6E51F}", storage);
            if (report != null)
            {
                // Both new items are appended after the group's existing children, each wrapped by
                // SetSmallDocumentation like the other new groups.
                report.AddModel(TBaseCountrySpecific.SetSmallDocumentation(TBaseCountrySpecific.fm.bms,
                    new MvNavigationTreeUnit.TItemMd("Avtalebrev", "{A1AB470D-15B5-482E-A2FE-DB8C4354257B}", true, true, false, MvNavigationTreeUnit.TVisible.On), true), true);
                report.AddModel(TBaseCountrySpecific.SetSmallDocumentation(TBaseCountrySpecific.fm.bms,
                    new MvNavigationTreeUnit.TItemMd("Uttalelser", "{B81D615B-501A-44AA-A7AC-5E2AA4C92DFB}", true, true, false, MvNavigationTreeUnit.TVisible.On), true), true);
            }
        }

        /// <summary>
        /// Runs ConvRoutineToModel once for each of nine routine keys, in a fixed order, passing
        /// this conversion object each time.
        /// </summary>
        internal void Cnv2011_6_TO_2012_1RoutineDescription()
        {
            ConvRoutineToModel(this, "PURCHASE");
            ConvRoutineToModel(this, "SALE");
            ConvRoutineToModel(this, "SALARY");
            ConvRoutineToModel(this, "STOCK");
            ConvRoutineToModel(this, "WORK-IN-PROGRESS");
            ConvRoutineToModel(this, "PAYMENT");
            ConvRoutineToModel(this, "OTHER");
            ConvRoutineToModel(this, "ACCOUNTING");
            ConvRoutineToModel(this, "IT-PROCESS");
        }

        /// <summary>
        /// Appends new string and bool child models to existing models below "/root/years[1]/",
        /// copies the annual-report inherent risk into the aggregated risk field, then converts
        /// key-ratio data. Each target model is extended only when its lookup returns non-null.
        /// </summary>
        internal void Cnv2011_6_TO_2012_1NewModelItems()
        {
            AuditStorageUnit.TAuditStorageUnit storage = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;
            //IT just add to model company description - would be error in every routine
            MvCompanyDescriptionUnit.TMvCompanyDescriptionModel itModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj,
                storage, "/root/years[1]/", "it-environment");//automatically added

            //planning admin
            MvPlanningUnit.TMvPlanningModel planningAdmin = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvPlanningModel.me.btg, storage,
                "/root/years[1]/", "TMvEventsAndObservationsPlanningModel");//automatically added
            if (planningAdmin != null)
            {
                // Each new flag is built as TBoolMd(name, false, true), the same argument pattern
                // used for every flag in this method.
                planningAdmin.AddModel(new MvModelUnit.TBoolMd("add-to-pm2", false, true), true);
                planningAdmin.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description2", false, true), true);
            }

            //materiality numbers - other
            MvModelUnit.TMd materialityMd = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetMaterialityNumberModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, storage,
                "/root/years[1]/");
            if (materialityMd != null)
            {
                // The materiality model gets a free-text "other" field plus its own pm and letter
                // flags.
                materialityMd.AddModel(new MvModelUnit.TStrMd("other"), true);
                materialityMd.AddModel(new MvModelUnit.TBoolMd("add-to-pm-other", false, true), true);
                materialityMd.AddModel(new MvModelUnit.TBoolMd("add-to-letter-other", false, true), true);
            }

            //planning summary - budget
            MvPlanningUnit.TMvPlanningModel planningSumm = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvPlanningModel.me.btg, storage,
                "/root/years[1]/", "Summary");//automatically added
            // Unlike the admin lookup, the budget field is added with no braces, so only this one
            // call depends on the check.
            if (planningSumm != null)
                planningSumm.AddModel(new MvModelUnit.TStrMd("budget"), true);

            //planning - conclusion
            MvRoutineDescriptionUnit.TMvRoutineDescriptionModel rutineSumm = 
                MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, storage,
                "/root/years[1]/", "head");//automatically added
            if (rutineSumm != null)
            {
                // Two memo strings with empty initial values, followed by the pm and letter flags
                // for the conclusion.
                rutineSumm.AddModel(new MvModelUnit.TStrMd("conclusion-memo", ""), true);
                rutineSumm.AddModel(new MvModelUnit.TStrMd("conclusion-last-year", ""), true);
                rutineSumm.AddModel(new MvModelUnit.TBoolMd("add-to-pm-concl", false, true), true);
                rutineSumm.AddModel(new MvModelUnit.TBoolMd("add-to-letter-concl", false, true), true);
            }

            //bookkeeping - memo
            MvCompanyDescriptionUnit.TMvCompanyDescriptionModel bookkeeping = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj,
                storage, "/root/years[1]/", "bookkeeping-principles");//automatically added
            if (bookkeeping != null)
            {
                // Adds three memo strings, then ten pm/letter flag pairs: one unsuffixed pair and
                // pairs suffixed 1 through 9, which makes 20 bool children in all.
                bookkeeping.AddModel(new MvModelUnit.TStrMd("accounttext-memo", ""), true);
                bookkeeping.AddModel(new MvModelUnit.TStrMd("unusual-text", ""), true);
                bookkeeping.AddModel(new MvModelUnit.TStrMd("problems-memo", ""), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description1", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description1", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description2", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description2", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description3", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description3", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description4", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description4", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description5", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description5", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description6", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description6", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description7", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description7", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description8", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description8", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description9", false, true), true);
                bookkeeping.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description9", false, true), true);
            }
            //implement inherred risk
            MvPlanningUnit.TMvPlanningModel planSummarry = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvSummaryPlanningModel.mo.btp, storage,
                "/root/years[1]/", "Summary");//automatically added
            // Made with the same arguments as the call just above, but only this result is
            // null-checked; the other result is dereferenced inside the block.
            MvPlanningUnit.TMvPlanningModel planSummaryFin = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvSummaryPlanningModel.mo.btp, storage,
                "/root/years[1]/", "Summary");//automatically added
            if (planSummaryFin != null)
            {
                // The source field is read from planSummaryFin, and its value overwrites "risk" on
                // planSummarry only when the source field exists. The "risk" field itself is
                // assumed present.
                MvModelUnit.TStrMd inherred = ((MvModelUnit.TStrMd)planSummaryFin.GetModelWithAddress("inherred-risk-on-annual-report"));//the value we must copy into risk
                MvModelUnit.TStrMd agregated = (MvModelUnit.TStrMd)planSummarry.GetModelWithAddress("risk");
                if (inherred != null)
                    agregated.Value = inherred.Value;
            }
            //keyration data
            this.ConvertKeyRatio(false);
        }
        /// <summary>
        /// Removes the account claims that point at post types d8, d10 and d11 from every audit
        /// post, adds a d9 claim to each post that has none, and then deletes d8, d10 and d11 from
        /// the p1 post-type template.
        /// </summary>
        internal void ConvertRegnskapspastander()//2012_1_RC2__TO__2012_1
        {
            AuditStorageUnit.TAuditStorageUnit auditStorageUnit = (AuditStorageUnit.TAuditStorageUnit)this.AppStorageUnit;
            //modelle regnskapsposter
            MvAuditStepModelsUnit.TPostMd modelPost;
            int regnpostIntCount;
            MvModelUnit.TMd regnpostModel;
            // The post list is fetched with variant 1; the later FindPostTypeModel calls use the
            // same value, which the inline comment there marks as the sal variant.
            MvModelUnit.TMd modelPostTypeList = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(auditStorageUnit, 1);
            MvModelUnit.TMd auditStep = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepTemplate(auditStorageUnit);
            // The template and its "post-type-list" and "p1" children are dereferenced without
            // checks, so all three must exist even when the post list below is missing.
            MvModelUnit.TMd auditStepPostTypeList = auditStep.FindModel("post-type-list", false);
            regnpostIntCount = auditStepPostTypeList.ModelCount();
            MvModelUnit.TMd regnpostModelt = auditStepPostTypeList.GetModelWithAddress("p1");
            regnpostIntCount = regnpostModelt.ModelCount();
            bool boolIsResult;
            boolIsResult = false;
            // All claim edits happen only when the post list was found.
            if (modelPostTypeList != null)
            {
                int i3;
                //remove registred routines from posts
                int i4 = modelPostTypeList.ModelCount() - 1;
                for (i3 = 0; i3 <= i4; i3++)
                {
                    // Every child of the post list must be a TPostMd, or the cast throws
                    // InvalidCastException.
                    modelPost = (MvAuditStepModelsUnit.TPostMd)modelPostTypeList.GetModel(i3);
                    //nomral
                    regnpostModel = MvAuditStepModelsUnit.TAuditStepHandler.FindPostTypeModel(AppStorageUnit, modelPost.Id, 1); //0 normal, 1 sal
                    // The scan bound is the smaller of p1's child count and the post's claim
                    // count. For example, with 12 template entries and 5 claims it scans indices 4
                    // down to 0. With 3 template entries and 5 claims it scans only indices 2 to
                    // 0, leaving claims 3 and 4 unchecked.
                    regnpostIntCount = regnpostModelt.ModelCount();
                    if (regnpostIntCount > modelPost.AccountClaimList.Count)
                        regnpostIntCount = modelPost.AccountClaimList.Count;
                    int i5;
                    // Walking backwards means a Delete at i5 shifts only entries already visited,
                    // so the indices still to be read stay valid.
                    for (i5 = regnpostIntCount - 1; i5 >= 0; i5--)
                    {
                        if (modelPost.AccountClaimList.Count != 0 && modelPost.AccountClaimList.Count != 0)
                        {
                            MvAuditStepModelsUnit.TAccountClaim account = modelPost.AccountClaimList[i5];
                            // Each of d8, d10 and d11 is matched with an ordinal, case-sensitive
                            // comparison, and any match removes the claim at that index.
                            if (string.CompareOrdinal(account.PostTypeItemRef, "d8") == 0)//salgsinntekt
                                modelPost.AccountClaimList.Delete(i5);
                            else if (string.CompareOrdinal(account.PostTypeItemRef, "d10") == 0)//annen driftskostnad
                                modelPost.AccountClaimList.Delete(i5);
                            else if (string.CompareOrdinal(account.PostTypeItemRef, "d11") == 0)//finansposter
                                modelPost.AccountClaimList.Delete(i5);
                        }
                    }
                }
                int i6;
                //add not registered item
                int i7 = modelPostTypeList.ModelCount() - 1;
                // The second pass runs after all deletions, so the d9 check sees each post's
                // reduced claim list.
                for (i6 = 0; i6 <= i7; i6++)
                {
                    modelPost = (MvAuditStepModelsUnit.TPostMd)modelPostTypeList.GetModel(i6);
                    //nomral
                    regnpostModel = MvAuditStepModelsUnit.TAuditStepHandler.FindPostTypeModel(AppStorageUnit, modelPost.Id, 1); //0 normal, 1 sal
                    // Here the full claim count is scanned, unlike the capped bound in the first
                    // pass.
                    regnpostIntCount = modelPost.AccountClaimList.Count;
                    int i8;
                    for (i8 = regnpostIntCount - 1; i8 >= 0; i8--)
                    {
                        if (modelPost.AccountClaimList.Count != 0 && modelPost.AccountClaimList.Count != 0)
                        {
                            MvAuditStepModelsUnit.TAccountClaim account = modelPost.AccountClaimList[i8];
                            // The scan does not stop at the first match; any d9 claim sets the
                            // flag for this post.
                            if (string.CompareOrdinal(account.PostTypeItemRef, "d9") == 0)//avskrivninger
                                boolIsResult = true;
                        }
                    }
                    // boolIsResult is reset to false on both paths, so every post starts its d9
                    // check unset. A post with no d9 claim gets one with unknown inherent and
                    // control risk and an empty trailing string.
                    if (!boolIsResult)//add missing post
                    {
                        modelPost.AccountClaimList.Add(new MvAuditStepModelsUnit.TAccountClaim(modelPost, "d9", false, MvAuditStepModelsUnit.TInherentRisk.ihUnknown, MvAuditStepModelsUnit.TControlRisk.ctUnknown, ""));
                        boolIsResult = false;
                    }
                    else
                        boolIsResult = false;
                }
                // The template entries are deleted after both passes, so the first pass took its
                // bound from p1's child count before these three removals.
                regnpostModelt.DeleteModelIfExists("d8", true);
                regnpostModelt.DeleteModelIfExists("d10", true);
                regnpostModelt.DeleteModelIfExists("d11", true);
            }
        }
    }
}
