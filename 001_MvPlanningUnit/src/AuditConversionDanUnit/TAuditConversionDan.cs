/*
 * Converts stored Danish audit data from older layouts to the current one, working on the
 * navigation tree and the form models that AppStorageUnit exposes once cast to TAuditStorageUnit.
 * CnvTreeItemAndFormModel retargets a form's tree item and then hands a TFormConversion record to
 * ConvertFormModel; Cnv2011_3_TO_2012_1FundamentalDataTree runs it for three forms. RemoveForm
 * deletes matching children under one group item, and BookkeepingPrinciplesDanToCommon renames the
 * children of one company description model. FromWIN32_TO_NET rebuilds command items, renames menu
 * branches, converts an import checksum and adds checklist entries. Lookups that return null skip
 * their dependent block in RemoveForm, BookkeepingPrinciplesDanToCommon and FromWIN32_TO_NET.
 */
using System;

using Borland.Delphi.System;
using Borland.Delphi;
using MvModelUnit;
using ReSimpleTypesUnit;
using DocumentGeneratorModelUnit;
using AccountsManagerUnit;
using LogNetUnit;

// Brugte unitter
using Borland.Delphi.Classes;
using Borland.Delphi.Variants;
using Microsoft.Win32;
using MvAssignmentEntryUnit;
using GenericCheckListDocumentUnit;
using CountrySpecificBaseUnit;
using AuditAppRes.Properties;
using MvNavigationTreeUnit;
using MvCompanyDescriptionUnit;
using NavigationViewTypesUnit;

namespace AuditConversionDanUnit
{
    [TUnitName("AuditConversionDanUnit")]
    public partial class TAuditConversionDan : AuditConversionUnit.TAuditConversion
    {

        /// <summary>
        /// Fills a TFormConversion record with the old model class, the form id and the new model
        /// class, then looks up the tree item by old document name and old class in the tree from
        /// GetTreeModel(true). A found item is retargeted to the new class. ConvertFormModel then
        /// runs whether or not an item was found, using the model that the model manager returns
        /// for the address GetFormModelAddress derives from the record.
        /// </summary>
        internal void CnvTreeItemAndFormModel(
            AuditFormMdUnit.TAuditFormMd.gb NewModelClass,
            string FormId,
            string OldDocName,
            [TAliasType(typeof(MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3))]
            MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3 OldFormMdClass
        )
        {
            // V is passed by ref to both GetFormModelAddress and ConvertFormModel, so anything one
            // of them writes into the record is seen by the other.
            TFormConversion V = new TFormConversion();

            V.OldFormMdClass = OldFormMdClass;
            V.FormId = FormId;
            V.NewModelClass = NewModelClass;
            AuditStorageUnit.TAuditStorageUnit IdataModel = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
            // The result is stored in V before the address lookup below, so the address and
            // conversion steps can read FormItemMd from the record, null included.
            V.FormItemMd = TMvFormItemMd.FindFormItemMd_Cnv(TMvFormItemMd.fk.bmq, V.NewModelClass, V.FormId, OldDocName, V.OldFormMdClass, ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).GetTreeModel(true));

            if (V.FormItemMd != null)
            {
                // After these three assignments the item names the new model class by its class
                // name, carries the new form id, and has an empty ReDocTypeStr.
                V.FormItemMd.AuditFormMdStr = MvModelUnit.TMd.ClassName(V.NewModelClass);
                V.FormItemMd.FormId = V.FormId;
                V.FormItemMd.ReDocTypeStr = "";
            }

            // Converter modeller
            ConvertFormModel(ref V, IdataModel.ModelManager.GetModelWithAddress(GetFormModelAddress(ref V)));
        }

        /// <summary>
        /// Deletes every direct child of the item whose GUID is Group when that child's Id equals
        /// Id by ordinal comparison. An unknown Group does nothing. Null ids are compared as empty
        /// strings, so a null Id matches children whose Id is null or empty.
        /// </summary>
        internal void RemoveForm(
            string Id,
            string Group
        )
        {
            int I;
            TItemMd V;
            TItemMd ModelItem;
            AuditStorageUnit.TAuditStorageUnit IdataModel = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;

            // find dokumentet 
            V = TItemMd.FindItemMdFromGuid(Group, IdataModel);
            if (V != null)
            {
                I = V.ModelCount() - 1;
                // The guard keeps the do-while from running with I = -1 when the item has no
                // children.
                if (I >= 0)
                    do
                    {
                        // The cast throws InvalidCastException if a child is not a TItemMd.
                        ModelItem = (TItemMd)V.GetModel(I);
                        if (string.CompareOrdinal(ModelItem.Id ?? "", Id ?? "") == 0)
                            V.DeleteModel(I, true);
                        --I;
                    } while (I != -1);
            }
        }

        #region Fra Dan

        // <summary>
        // Konverterer noter revisionsbeøretning til standard templates notetekster struktur.
        // </summary>
        internal void BookkeepingPrinciplesDanToCommon()
        {
            // Fetches the company description model with id "bookkeeping-principles" under
            // "/root/years[1]/" and renames its children into nine groups. Each group is a memo
            // plus the matching add-to-pm and add-to-letter entries. Old description index n
            // belongs to the nth group, for example "add-to-pm-description3" becomes
            // "add-to-pm-related-parties", so the old and new ids of a group must stay paired.
            TMvCompanyDescriptionModel CompanyDescriptionModel;
            AuditStorageUnit.TAuditStorageUnit IAppModel = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
            CompanyDescriptionModel = TMvCompanyDescriptionModel.GetCompanyDescriptionModel(
            TMvCompanyDescriptionModel.ie.bpj, IAppModel,
            "/root/years[1]/", "bookkeeping-principles");

            // With no model found, nothing is renamed or added.
            if (CompanyDescriptionModel != null)
            {
                CompanyDescriptionModel.RenameChildModelId("punctualtext-memo", "accounting-and-valuation-principles");
                CompanyDescriptionModel.RenameChildModelId("add-to-pm-description1", "add-to-pm-accounting-and-valuation-principles");
                CompanyDescriptionModel.RenameChildModelId("add-to-letter-description1", "add-to-letter-accounting-and-valuation-principles");

                // The second group has no old memo to rename, so an empty string model is added
                // under the new id to sit beside the renamed index-2 add-to-pm and add-to-letter
                // entries.
                CompanyDescriptionModel.AddModel(new TStrMd("accounting-issues", ""), true);
                CompanyDescriptionModel.RenameChildModelId("add-to-pm-description2", "add-to-pm-accounting-issues");
                CompanyDescriptionModel.RenameChildModelId("add-to-letter-description2", "add-to-letter-accounting-issues");
                CompanyDescriptionModel.RenameChildModelId("consolidation-principlestext-memo", "related-parties");
                CompanyDescriptionModel.RenameChildModelId("add-to-pm-description3", "add-to-pm-related-parties");
                CompanyDescriptionModel.RenameChildModelId("add-to-letter-description3", "add-to-letter-related-parties");
                CompanyDescriptionModel.RenameChildModelId("other-principlestext-memo", "accounting-estimates");
                CompanyDescriptionModel.RenameChildModelId("add-to-pm-description4", "add-to-pm-accounting-estimates");
                CompanyDescriptionModel.RenameChildModelId("add-to-letter-description4", "add-to-letter-accounting-estimates");

                CompanyDescriptionModel.RenameChildModelId("unusualtext-memo", "unusual-transactions");
                CompanyDescriptionModel.RenameChildModelId("add-to-pm-description5", "add-to-pm-unusual-transactions");
                CompanyDescriptionModel.RenameChildModelId("add-to-letter-description5", "add-to-letter-unusual-transactions");
                CompanyDescriptionModel.RenameChildModelId("fiscaltext-memo", "tax-issues");
                CompanyDescriptionModel.RenameChildModelId("add-to-pm-description6", "add-to-pm-tax-issues");
                CompanyDescriptionModel.RenameChildModelId("add-to-letter-description6", "add-to-letter-tax-issues");
                CompanyDescriptionModel.RenameChildModelId("chargetext-memo", "charge-issues");
                CompanyDescriptionModel.RenameChildModelId("add-to-pm-description7", "add-to-pm-charge-issues");
                CompanyDescriptionModel.RenameChildModelId("add-to-letter-description7", "add-to-letter-charge-issues");
                CompanyDescriptionModel.RenameChildModelId("audittext-memo", "audit-related-challenges");
                CompanyDescriptionModel.RenameChildModelId("add-to-pm-description8", "add-to-pm-audit-related-challenges");
                CompanyDescriptionModel.RenameChildModelId("add-to-letter-description8", "add-to-letter-audit-related-challenges");
                CompanyDescriptionModel.RenameChildModelId("conclusiontext-memo", "conclusion");
                CompanyDescriptionModel.RenameChildModelId("add-to-pm-description9", "add-to-pm-conclusion");
                CompanyDescriptionModel.RenameChildModelId("add-to-letter-description9", "add-to-letter-conclusion");
            }
        }

        internal void Cnv2011_3_TO_2012_1FundamentalDataTree()
        {
            // Each of the three calls passes the same class value as both the new model class and
            // the old form class. It takes the form id from HardCodedFormId on that value and
            // passes the matching "…Doc" name as the old document name.
            CnvTreeItemAndFormModel(
            MvDocumentationGuideUnit.TMvDocumentationGuideModel.hu.bpa,
            MvDocumentationGuideUnit.TMvDocumentationGuideModel.hu.bpa.HardCodedFormId(),
            "TMvDocumentationGuideDoc", MvDocumentationGuideUnit.TMvDocumentationGuideModel.hu.bpa
            );
            CnvTreeItemAndFormModel(
            MvFundamentalDataUnit.TMvFundamentalDataModel.ga.bng,
            MvFundamentalDataUnit.TMvFundamentalDataModel.ga.bng.HardCodedFormId(),
            "TMvFundamentalDataDoc", MvFundamentalDataUnit.TMvFundamentalDataModel.ga.bng
            );

            CnvTreeItemAndFormModel(
            MvAssignmentEntryUnit.TMvAssignmentEntryModel.ha.bog,
            MvAssignmentEntryUnit.TMvAssignmentEntryModel.ha.bog.HardCodedFormId(),
            "TMvAssignmentEntryDoc", MvAssignmentEntryUnit.TMvAssignmentEntryModel.ha.bog
            );
        }

        internal void FromWIN32_TO_NET()
        {
            // Steps in order: mark the whole tree with all eight amount-of-documentation flags,
            // replace three command items in place, convert the import checksum, remove report
            // nodes, and rename seven menu branches. It then fills empty amount settings on work
            // pages, replaces the balance command item once more, adds five checklist forms and
            // updates the own-report option.
            AuditStorageUnit.TAuditStorageUnit AuditDataWrapper = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
            // The matching end message is logged right after the checksum step, so it does not
            // mark the end of the method.
            TLog.Msg(TLog.ev.bmb, "{7DDF5182-7B42-4A71-BDEA-2209691F1EBA}", TLogLevel.llNormal, TLogType.ltInfo, "FromWIN32_2013_3_TO_NET_2014_1 START");

            // .. Skal udføres efter konvertering til Net, da vi her aktivt går ind og slår eksemplarerne iblandt hinanden
            CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(
                CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms,
                AuditDataWrapper.GetTreeModel(false),
                MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal |
                MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited |
                MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull |
                MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min |
                MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim |
                MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full |
                MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add |
                MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc
                );
            // Oprydning til PAP
            MvNavigationTreeUnit.TItemMd AMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9670A748-99F2-4020-98D3-1C708B217446}", AuditDataWrapper);
            MvNavigationTreeUnit.TItemMd Md;
            string VStr;
            // Replacement pattern used three times here and once more below. A new command item
            // with the same GUID gets all eight flags and swaps extender lists with the old item.
            // It is then inserted at the old item's index in the same owner.
            if (AMd != null)
            {
                // Definere den hidtidige kommando i et nyt mvModel
                Md = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(
                    CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms,
                    new TCommandItemMd("ShowAccountBalanceView", "Saldobalance", TItemType.mvNavigationItemModel,
                    "{9670A748-99F2-4020-98D3-1C708B217446}", false, false, false),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc);
                // Assignere ekstendere
                AMd.SwapExtenderList(Md);
                // Løs element placering i menuen
                MvNavigationTreeUnit.TItemMd VMd = (MvNavigationTreeUnit.TItemMd)AMd.Owner;
                // The index is read before deletion, so inserting at it restores the sibling
                // order. Example: old item at index 3, deletion shifts later siblings down by one,
                // and insertion at 3 shifts them back.
                int ind = VMd.FindIndex(AMd.Id);
                // Bort med det gamle
                VMd.DeleteModel(ind, true);
                // ind i argivet
                VMd.InsertModel(ind, Md, true);
            }

            // Same replacement for the second command item; unlike the other two, its last
            // constructor flag is true.
            AMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{85DBA5E1-1BE3-44C4-9C74-0EC6F951ACA1}", AuditDataWrapper);
            if (AMd != null)
            {
                // Definere den hidtidige kommando i et nyt mvModel
                Md = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(
                    CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms,
                    new TCommandItemMd("ShowAccountRowManagerView", "Posttypeinddeling", TItemType.mvNavigationItemModel,
                    "{85DBA5E1-1BE3-44C4-9C74-0EC6F951ACA1}", false, false, true),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc);
                // Assignere ekstendere
                AMd.SwapExtenderList(Md);
                // Løs element placering i menuen
                MvNavigationTreeUnit.TItemMd VMd = (MvNavigationTreeUnit.TItemMd)AMd.Owner;
                int ind = VMd.FindIndex(AMd.Id);
                // Bort med det gamle
                VMd.DeleteModel(ind, true);
                // ind i argivet
                VMd.InsertModel(ind, Md, true);
            }

            AMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1F8F47EE-4F3B-4762-B8E0-6B08EC3698B9}", AuditDataWrapper);
            // Same replacement for the third command item, built with
            // mvNavigationItemModelWithForm instead of mvNavigationItemModel.
            if (AMd != null)
            {
                // Definere den hidtidige kommando i et nyt mvModel
                Md = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(
                    CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms,
                    new TCommandItemMd("ShowAuditReportCommand", "Erklæring", TItemType.mvNavigationItemModelWithForm,
                    "{1F8F47EE-4F3B-4762-B8E0-6B08EC3698B9}", false, false, false),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add |
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc);
                // Assignere ekstendere
                AMd.SwapExtenderList(Md);
                // Løs element placering i menuen
                MvNavigationTreeUnit.TItemMd VMd = (MvNavigationTreeUnit.TItemMd)AMd.Owner;
                int ind = VMd.FindIndex(AMd.Id);
                // Bort med det gamle
                VMd.DeleteModel(ind, true);
                // ind i argivet
                VMd.InsertModel(ind, Md, true);
            }
            // Opdaterer de hidtidige checksums så eksportfunktioner ikke går i stå
            VStr = CompDataUnit.TCompData.GetFileImport_CheckSum(AuditDataWrapper);
            // A null or empty stored value is left as is; otherwise it is overwritten with the
            // result of the CRC conversion applied to the stored string.
            if (!string.IsNullOrEmpty(VStr))
                CompDataUnit.TCompData.SetFileImport_CheckSum(AuditDataWrapper, Cyvevia.Security.Crc32.Win32CrcConversion(VStr));
            TLog.Msg(TLog.ev.bmb, "{3126039B-40E9-4C76-A66A-1B962809CC7A}", TLogLevel.llNormal, TLogType.ltInfo, "FromWIN32_2013_1_TO_NET_2014_1 END");

            // Report ids are combined with bitwise OR into one set, and the matching nodes are
            // removed from the tree that GetTreeModel(false) returns.
            MvNavigationTreeUnit.TReportToWp.RemoveNodesWithIds(
            AuditDataWrapper.GetTreeModel(false),
            MvNavigationTreeUnit.TReportIds.riOverallAuditStrategy |
            MvNavigationTreeUnit.TReportIds.riOverallAuditPlan |
            MvNavigationTreeUnit.TReportIds.riTotalAuditPlan |
            MvNavigationTreeUnit.TReportIds.riNone
            );

            // NavTreeModel serves the two GUID lookups below, while the stage-text lookups call
            // GetTreeModel(true) again for each search.
            MvNavigationTreeUnit.TItemMd NavTreeModel = AuditDataWrapper.GetTreeModel(true);

            // Seven branches are renamed, each with its sub-items. Five are found by stage text:
            // the fundamental data and reporting stages via TNavigationViewTypesConverter, and
            // "planning", "examening" and "conclusion" as literals. Two are found by GUID. The
            // literal texts must match what the tree holds for the lookup to find a branch.
            RenameMenuItemAndSubItems(this,
            NavTreeModel,
            MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(AuditDataWrapper.GetTreeModel(true), TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asFundamentalData)),
            true);
            RenameMenuItemAndSubItems(this,
            NavTreeModel,
            MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{4D8CC417-29AC-43FD-A005-B2AA25338708}", NavTreeModel),
            true);
            RenameMenuItemAndSubItems(this,
            NavTreeModel,
            MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(AuditDataWrapper.GetTreeModel(true), "planning"),
            true);
            RenameMenuItemAndSubItems(this,
            NavTreeModel,
            MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(AuditDataWrapper.GetTreeModel(true), "examening"),
            true);
            RenameMenuItemAndSubItems(this,
            NavTreeModel,
            MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(AuditDataWrapper.GetTreeModel(true), "conclusion"),
            true);
            RenameMenuItemAndSubItems(this,
            NavTreeModel,
            MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1E3A239F-BB46-4BF3-9F39-CDE6A641B654}", NavTreeModel),
            true);
            RenameMenuItemAndSubItems(this,
            NavTreeModel,
            MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(AuditDataWrapper.GetTreeModel(true), TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asReporting)),
            true);
            // Runs after the renames, so it sees the renamed branches.
            SetAmountOfDocOnWorkPagesIfEmpty();
            // Oprydning til PAP
            AMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9670A748-99F2-4020-98D3-1C708B217446}", AuditDataWrapper);
            // The item found here is the one inserted by the first balance replacement above. It
            // is replaced again by a fresh item with the same GUID, caption and flags, using the
            // same swap-and-reinsert steps.
            if (AMd != null)
            {
                // Definere den hidtidige kommando i et nyt mvModel
                Md = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(
                       CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms,
                       new TCommandItemMd(
                           "ShowAccountBalanceView", "Saldobalance", TItemType.mvNavigationItemModel,
                           "{9670A748-99F2-4020-98D3-1C708B217446}", false, false, false),
                       MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal |
                       MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited |
                       MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull |
                       MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min |
                       MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim |
                       MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full |
                       MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add |
                       MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc
                   );
                // Assignere ekstendere
                AMd.SwapExtenderList(Md);
                // Løs element placering i menuen
                MvNavigationTreeUnit.TItemMd VMd = (MvNavigationTreeUnit.TItemMd)AMd.Owner;
                int ind = VMd.FindIndex(AMd.Id);
                // Bort med det gamle
                VMd.DeleteModel(ind, true);
                // ind i argivet
                VMd.InsertModel(ind, Md, true);
            }

            // If the checklist parent is missing, none of the five forms is added.
            MvNavigationTreeUnit.TItemMd CheckListTreeModel = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{361BE9C5-67E1-426A-BF68-34CD3F6B022E}", AuditDataWrapper);
            if (CheckListTreeModel != null)
            {
            // Each of the five additions is a generic checklist form item with its own id, caption
            // and GUID. It is marked for small documentation, shown for work pages, and appended
            // to the checklist parent.
            CheckListTreeModel.AddModel(
                CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(
                    CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms,
                    new TMvFormItemMd(
                        TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.kk.brm), "founding-of-corporation", "Stiftelse af kapitalselskab",
                          0, "{DBA34E81-7A03-48D9-A7ED-A6DABC2E16F8}", false, false, TItemType.mvNavigationItemModel, true, TVisible.doShowForWorkPages),
                true
                ),
                true
            );
            CheckListTreeModel.AddModel(
                CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(
                    CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms,
                    new TMvFormItemMd(
                        TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.kk.brm), "changes-capital", "Kapitalforhøjelse og nedsættelse i Kapitalselskab",
                          0, "{E831954C-F6D7-4EA1-B1B8-AB11DD8E5569}", false, false, TItemType.mvNavigationItemModel, true, TVisible.doShowForWorkPages),
                true
                ),
                true
            );
            CheckListTreeModel.AddModel(
                CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(
                    CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms,
                    new TMvFormItemMd(
                        TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.kk.brm), "own-checklist", "Skatte- og momstjek",
                          0, "{764FCC4E-4C50-4783-A2EB-A9A63D9072A4}", false, false, TItemType.mvNavigationItemModel, true, TVisible.doShowForWorkPages),
                true
                ),
                true
            );
            CheckListTreeModel.AddModel(
                CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(
                    CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms,
                    new TMvFormItemMd(
                        TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.kk.brm), "ISAE3000", "Andre erklæringsopgaver med sikkerhed end... (ISAE 3000)",
                          0, "{156E615D-8DF3-4C68-A6F0-437A6A2D7490}", false, false, TItemType.mvNavigationItemModel, true, TVisible.doShowForWorkPages),
                true
                ),
                true
            );
            CheckListTreeModel.AddModel(
                CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(
                    CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms,
                    new TMvFormItemMd(
                        TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.kk.brm), "ISAE3400", "Erklæringsopgaver ifm. budgetter og fremskrivning (ISAE 3400)",
                          0, "{5EAD21C7-93C0-483A-990A-9F41AFC70FCB}", false, false, TItemType.mvNavigationItemModel, true, TVisible.doShowForWorkPages),
                true
                ),
                true
            );
            }

            // Runs whether or not the checklist parent was found.
            UpdateOwnReportOption();
        }
        #endregion
    }
}
