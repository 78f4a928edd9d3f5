/*
 * Supplies the Norwegian variant of the country-specific behaviour: the language code, account
 * lookups in a chart-of-accounts file, a check for the Apta documentation option, and the
 * "Basisopplysninger" branch of the navigation tree. GetAccountInfo reads the chart-of-accounts
 * metadata from the storage unit, runs either a list dialog or a direct lookup, and converts the
 * found record through COARecToAccountInfoObject. CreateFundamentalData hangs one group node under
 * the given tree item and adds its child entries one after another. Each entry is passed through
 * SetAmountOfDocumentation with all seven documentation levels. Every method that touches
 * FAppStorageUnit casts it to TAuditStorageUnit, so it must hold that type.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountsManagerInterfaceUnit;
using SiChartOfAccount;
using MvNavigationTreeUnit;
using AuditStorageUnit;
using BaseAppStorageUnit;
using CyveviaSystemTypes;
using AttachedFileExtenderUnit;
using MvUtilsUnit;

namespace CountrySpecificNorUnit {
    [TUnitName("CountrySpecificNorUnit")]
    public partial class TNorCountrySpecific : CountrySpecificBaseUnit.TBaseCountrySpecific {

        /// <summary>
        /// Builds a fresh account info object from a chart-of-accounts record. Rsv1 and Rsv2 are
        /// stored as decimal strings under the keys SRUCode1 and SRUCode2, so Rsv1 = 7 becomes "7".
        /// </summary>
        internal AccountsManagerUIInterfaceUnit.TAccountInfoObject COARecToAccountInfoObject([In] TChartOfAccountRec COARec) {
            AccountsManagerUIInterfaceUnit.TAccountInfoObject _result = new AccountsManagerUIInterfaceUnit.TAccountInfoObject();
            _result.AccountId = COARec.Account;
            _result.AccountName = COARec.AccountName;
            _result.ExtendedInfo.set_Values("SRUCode1", SysUtils.IntToStr(COARec.Rsv1));
            _result.ExtendedInfo.set_Values("SRUCode2", SysUtils.IntToStr(COARec.Rsv2));
            // The account id is parsed as an integer and classified by TAuditBasic.ResultAccount:
            // accounts it accepts are result accounts, and all others are balance accounts. A
            // non-numeric id makes StrToInt throw, and the try block in GetAccountInfo catches
            // that.
            if (AuditBasicUnit.TAuditBasic.ResultAccount(SysUtils.StrToInt(COARec.Account)))
                _result.AccountType = TAccountType.atResult;
            else
                _result.AccountType = TAccountType.atBalance;
            // Accounts built from the chart are always marked as not internal.
            _result.Internal = false;
            return _result;
        }

        /// <summary>
        /// Returns false only when both sources are off: the year's metadata flag is not exactly
        /// "T" and the application-wide Apta setting is off. Either one alone turns the option on,
        /// and a value such as "t" counts as off.
        /// </summary>
        internal bool ShowAptaOption() {
            bool _result;
            TAuditStorageUnit an_AuditStorageUnit = (TAuditStorageUnit)FAppStorageUnit;
            if ((an_AuditStorageUnit.GetMetadataValue(TReMetaData.mdUseAptaDocPossibleOnInFinancialYear) != "T") && (!AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseAptaDocumentationPossible()))
                _result = false;
            else
                _result = true;
            return _result;
        }


        protected internal override string GetLocalLanguage() {
            return "nor";
        }

        /// <summary>
        /// Returns null in three cases: the chart-of-accounts metadata is empty, the lookup or
        /// dialog reports no match, or any exception is raised inside the try block, since the
        /// catch ignores it.
        /// </summary>
        protected internal override AccountsManagerUIInterfaceUnit.TAccountInfoObject GetAccountInfo([In] string AccountId, bool ShowList) {
            AccountsManagerUIInterfaceUnit.TAccountInfoObject _result = null;
            TChartOfAccountRec COARec = new TChartOfAccountRec();
            TAuditStorageUnit an_AuditStorageUnit = (TAuditStorageUnit)FAppStorageUnit;
            string ChartOfAccountFile = an_AuditStorageUnit.GetMetadataValue(TReMetaData.mdChartOfAccounts);
            // The metadata value only decides whether a lookup runs at all; the lookup itself is
            // handed the fixed file name below.
            if (!string.IsNullOrEmpty(ChartOfAccountFile)) {
                try {
                    string an_ChartOfAccountFile = "chart-of-accountsAS4199.xml";
                    if (ShowList) {
                        // With ShowList set, the account list dialog is shown with AccountId
                        // passed in. A result is built only when the call returns true and fills
                        // COARec.
                        if (SiChartOfAccount.Units.SiChartOfAccount.ShowChartOfAccountList(an_ChartOfAccountFile, AccountId, ref COARec, "", true))
                            _result = COARecToAccountInfoObject(COARec);
                    }
                    else {
                        // Without ShowList the record is searched for directly, with no user
                        // interface.
                        if (SiChartOfAccount.Units.SiChartOfAccount.FindChartOfAccountDataRec(an_ChartOfAccountFile, AccountId, ref COARec))
                            _result = COARecToAccountInfoObject(COARec);
                    }
                }
                catch (Exception) {
                }
            }
            // _result stays null unless one of the two branches converted a record.
            return _result;
        }

        /// <summary>
        /// Creates the group node, then adds in order: documentation guide, company details form,
        /// assignment details form, account balance command, mapping command and the archive index
        /// group. All of them are enabled for every documentation level.
        /// </summary>
        public override void CreateFundamentalData(TItemMd TreeItem) {
            TItemMd g_FundamentalData;
            TItemMd g_DocumentationGuide;
            TItemMd g_CSAssignment;
            TItemMd g_Columns;
            // The group is added to TreeItem and read back as a TItemMd so that children can be
            // added to it.
            g_FundamentalData = TreeItem.AddModel(SetAmountOfDocumentation(TObjectHelper.ClassType(this) as TNorCountrySpecific.MetaClass, new TItemMd("Basisopplysninger", "{A513B4E4-772A-4178-BF3E-31FC484D5EA8}", true, false, false, TVisible.IfNotEmpty),
                TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Acc), true) as TItemMd;
            // SmallDocumentation is set only on the group node, not on its children.
            g_FundamentalData.SmallDocumentation = true;
            g_DocumentationGuide = g_FundamentalData.AddModel(SetAmountOfDocumentation(TObjectHelper.ClassType(this) as TNorCountrySpecific.MetaClass, new TMvFormItemMd(MvModelUnit.TMd.ClassName(MvModelUnit.TMd.MetaOf(typeof(MvDocumentationGuideUnit.TMvDocumentationGuideModel))), "Dokumentasjonsguide",
                1313, "{7BA7A806-CAA3-4E16-9E40-122893B74339}", false, true, TItemType.itNormal, true),
                TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Acc), true) as TItemMd;
            g_FundamentalData.AddModel(SetAmountOfDocumentation(TObjectHelper.ClassType(this) as TNorCountrySpecific.MetaClass, new TMvFormItemMd(MvModelUnit.TMd.ClassName(MvModelUnit.TMd.MetaOf(typeof(MvFundamentalDataUnit.TMvFundamentalDataModel))), "Selskapsopplysninger",
                1339, "{D251F1A6-F2B5-4F81-B703-6BEAFEEB5F27}", false, false, TItemType.itNormal, true),
                TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Acc), true);
            g_FundamentalData.AddModel(SetAmountOfDocumentation(TObjectHelper.ClassType(this) as TNorCountrySpecific.MetaClass, new TMvFormItemMd(MvModelUnit.TMd.ClassName(MvModelUnit.TMd.MetaOf(typeof(MvAssignmentEntryUnit.TMvAssignmentEntryModel))), "Oppdragsdetaljer",
                962, "{9956C756-CCA8-4919-BB28-84FCE9020905}", false, false, TItemType.itNormal, true),
                TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Acc), true);
            // The balance command is kept in a variable because it receives a model manager and
            // possibly an attached file below.
            g_CSAssignment = g_FundamentalData.AddModel(SetAmountOfDocumentation(TObjectHelper.ClassType(this) as TNorCountrySpecific.MetaClass, new TCommandItemMd("ShowAccountBalanceView", "Saldobalanse", TItemType.itNormal, "{9670A748-99F2-4020-98D3-1C708B217446}",
                false, false, false),
                TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Acc), true) as TItemMd;
            // Gives the command the model manager of the audit storage unit.
            g_CSAssignment.ModelManager = ((TAuditStorageUnit)FAppStorageUnit).ModelManager;
            // The program path is joined to the file name with no separator added, so ProgramPath
            // must already end with one. For example "C:\App\" gives
            // "C:\App\Efterposteringsark.xls". The file is attached only when it exists there.
            if (File.Exists(TMEPGlobal.GetInstance().ProgramPath + "Efterposteringsark.xls")) {
                TAttachedFilesExtender afe = TMvUtil.GetOrCreateAttachedFilesExtender(g_CSAssignment);
                // If no extender can be obtained, the command stays without an attached file and
                // no error is raised.
                if (afe != null)
                    afe.AddFileReference(TMEPGlobal.GetInstance().ProgramPath + "Efterposteringsark.xls", "Efterposteringsark.xls", 0);
            }
            g_FundamentalData.AddModel(SetAmountOfDocumentation(TObjectHelper.ClassType(this) as TNorCountrySpecific.MetaClass, new TCommandItemMd("ShowAccountRowManagerView", "Linjeinndeling (mapping)", TItemType.itNormal, "{85DBA5E1-1BE3-44C4-9C74-0EC6F951ACA1}",
                false, false, false),
                TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Acc), true);
            // The archive index is a plain group node, added last, and nothing is added under it
            // here.
            g_Columns = g_FundamentalData.AddModel(SetAmountOfDocumentation(TObjectHelper.ClassType(this) as TNorCountrySpecific.MetaClass, new TItemMd("Arkivindeks", "{4D8CC417-29AC-43FD-A005-B2AA25338708}", true, false, false, TVisible.IfNotEmpty),
                TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Acc), true) as TItemMd;
        }
    }
}
