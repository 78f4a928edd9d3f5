/*
 * Supplies the Danish behaviour of the base country-specific class: the language code, account
 * lookup in the chart of accounts named in the audit storage metadata, a check on whether the Apta
 * documentation option may be shown, and the fundamental-data branch of the navigation tree.
 * GetAccountInfo reads a chart-of-accounts GUID from metadata and maps it to a data file name. It
 * then either shows a pick list or looks the account up directly, and hands any record found to
 * COARecToAccountInfoObject. ShowAptaOption and GetAccountInfo both cast FAppStorageUnit to the
 * audit storage type to read metadata.
 */
namespace CountrySpecificDanUnit
{
using System.Runtime;

[Borland.Delphi.TUnitNameAttribute("CountrySpecificDanUnit")]
public partial class TDanCountrySpecific : CountrySpecificBaseUnit.TBaseCountrySpecific
{
    /// <summary>
    /// Builds a new account info object from a chart-of-accounts record. The two reserved integer
    /// fields are stored as text under the SRUCode1 and SRUCode2 keys of ExtendedInfo. The account
    /// type is chosen by TAuditBasic.ResultAccount on the account number parsed as an integer.
    /// </summary>
    internal AccountsManagerUIInterfaceUnit.TAccountInfoObject COARecToAccountInfoObject([System.Runtime.InteropServices.InAttribute()] SiChartOfAccount.TChartOfAccountRec COARec) {
        AccountsManagerUIInterfaceUnit.TAccountInfoObject Result = new AccountsManagerUIInterfaceUnit.TAccountInfoObject();
        Result.AccountId = COARec.Account;
        Result.AccountName = COARec.AccountName;
        Result.ExtendedInfo.set_Values("SRUCode1", Borland.Vcl.Units.SysUtils.IntToStr(COARec.Rsv1));
        Result.ExtendedInfo.set_Values("SRUCode2", Borland.Vcl.Units.SysUtils.IntToStr(COARec.Rsv2));
        // Account must be an integer string. For "3000", StrToInt gives 3000, and
        // ResultAccount(3000) returning true gives atPL while false gives atBalance. A non-numeric
        // account makes StrToInt throw, which GetAccountInfo catches, so its result stays null.
        if (AuditBasicUnit.TAuditBasic.ResultAccount(Borland.Vcl.Units.SysUtils.StrToInt(COARec.Account)))
            Result.AccountType = AccountsManagerInterfaceUnit.TAccountType.atPL;
        else
            Result.AccountType = AccountsManagerInterfaceUnit.TAccountType.atBalance;
        // Accounts built from the chart of accounts are marked as not internal.
        Result.Internal = false;
        return Result;
    }
    /// <summary>
    /// Returns true only when the metadata flag for possible Apta documentation in the financial
    /// year is exactly "T" and the application also reports that Apta documentation is possible.
    /// Any other flag value, including an empty one, gives false without asking the application.
    /// </summary>
    internal bool ShowAptaOption() {
        int ok;
        if ((FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit).GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdUseAptaDocPossibleOnInFinancialYear) != "T")
        {
            ok = 0;
        }
        else
        {
            if (AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseAptaDocumentationPossible())
                ok = 1;
            else
                ok = 0;
        }

        // ok is only ever 0 or 1 here, so 1 maps to true and 0 to false.
        return ok != 0;
    }
    /// <summary>
    /// Three-letter language code this country variant reports to the base class.
    /// </summary>
    protected internal override string GetLocalLanguage() {
        return "dan";
    }
    /// <summary>
    /// Returns null when no chart of accounts is set in metadata, when the lookup call returns
    /// false, or when any step throws. With ShowList, the chart-of-accounts list is shown with
    /// AccountId, an empty string and true passed in. Otherwise AccountId is looked up directly
    /// without user interaction.
    /// </summary>
    protected internal override AccountsManagerUIInterfaceUnit.TAccountInfoObject GetAccountInfo([System.Runtime.InteropServices.InAttribute()] string AccountId, bool ShowList) {
        AccountsManagerUIInterfaceUnit.TAccountInfoObject Result = null;
        // Filled by reference by whichever lookup call runs, and converted only when that call
        // returns true.
        SiChartOfAccount.TChartOfAccountRec COARec = new SiChartOfAccount.TChartOfAccountRec();
        string ChartOfAccounts = (FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit).GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdChartOfAccounts);

        // An empty metadata value means no chart of accounts is chosen, so no lookup is tried and
        // null is returned.
        if (ChartOfAccounts != "")
        {
            // Any exception from the name mapping, the lookup or the conversion (such as a
            // non-numeric account number) is caught below and leaves Result null.
            try
            {
                // The metadata value is a GUID, which this call maps to the data file name both
                // lookup calls read from.
                string ChartOfAccountDataLink = SiChartOfAccount.Units.SiChartOfAccount.ChartOfAccountGuidToFileName(ChartOfAccounts);

                if (ShowList)
                {
                    if (SiChartOfAccount.Units.SiChartOfAccount.ShowChartOfAccountList(ChartOfAccountDataLink, AccountId, ref COARec, "",
                                                                                        true))
                        Result = COARecToAccountInfoObject(COARec);
                }
                else
                {
                    if (SiChartOfAccount.Units.SiChartOfAccount.FindChartOfAccountDataRec(ChartOfAccountDataLink, AccountId, ref COARec))
                        Result = COARecToAccountInfoObject(COARec);
                }
            }
            catch (System.Exception)
            {
            }
        }

        return Result;
    }
    /// <summary>
    /// Adds a group node with SmallDocumentation set under TreeItem. It then attaches children to
    /// that node in this sequence: three form items, a command item for the account balance view, a
    /// command item for the account row manager view, and a second group node. Every node passes
    /// through SetAmountOfDocumentation with the same set of all eight documentation amounts, so
    /// each is included at every documentation level.
    /// </summary>
    public override void CreateFundamentalData(MvNavigationTreeUnit.TItemMd TreeItem) {
        MvNavigationTreeUnit.TItemMd NewItem;
        MvNavigationTreeUnit.TItemMd HelpTechnique;
        MvNavigationTreeUnit.TItemMd LinkItem;
        NewItem = TreeItem.AddModel(SetAmountOfDocumentation(Borland.Delphi.TObjectHelper.ClassType(this) as se, new MvNavigationTreeUnit.TItemMd("Basisoplysninger", "{A513B4E4-772A-4178-BF3E-31FC484D5EA8}", true, false, false, MvNavigationTreeUnit.TVisible.tiVisibleInBothDocumentationModes)
                                            , MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc), true) as MvNavigationTreeUnit.TItemMd;
        NewItem.SmallDocumentation = true;
        HelpTechnique = NewItem.AddModel(SetAmountOfDocumentation(Borland.Delphi.TObjectHelper.ClassType(this) as se, new MvNavigationTreeUnit.TMvFormItemMd(MvDocumentationGuideUnit.TMvDocumentationGuideModel.ClassName(MvDocumentationGuideUnit.TMvDocumentationGuideModel.hu.bpa), "Dokumentationsguide", 1313, "{7BA7A806-CAA3-4E16-9E40-122893B74339}", false, true, MvNavigationTreeUnit.TItemType.ptNone, true)
                                            , MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc), true) as MvNavigationTreeUnit.TItemMd;
        NewItem.AddModel(SetAmountOfDocumentation(Borland.Delphi.TObjectHelper.ClassType(this) as se, new MvNavigationTreeUnit.TMvFormItemMd(MvFundamentalDataUnit.TMvFundamentalDataModel.ClassName(MvFundamentalDataUnit.TMvFundamentalDataModel.ga.bng), "Virksomhedsoplysninger", 1501, "{D251F1A6-F2B5-4F81-B703-6BEAFEEB5F27}", false, false, MvNavigationTreeUnit.TItemType.ptNone, true)
                                                    , MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc), true);
        NewItem.AddModel(SetAmountOfDocumentation(Borland.Delphi.TObjectHelper.ClassType(this) as se, new MvNavigationTreeUnit.TMvFormItemMd(MvAssignmentEntryUnit.TMvAssignmentEntryModel.ClassName(MvAssignmentEntryUnit.TMvAssignmentEntryModel.ha.bog), "Opgavebeskrivelse", 962, "{9956C756-CCA8-4919-BB28-84FCE9020905}", false, false, MvNavigationTreeUnit.TItemType.ptNone, true)
                                                    , MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc), true);
        LinkItem = NewItem.AddModel(SetAmountOfDocumentation(Borland.Delphi.TObjectHelper.ClassType(this) as se, new MvNavigationTreeUnit.TCommandItemMd("ShowAccountBalanceView", "Saldobalance", MvNavigationTreeUnit.TItemType.ptNone, "{9670A748-99F2-4020-98D3-1C708B217446}", false, false, false), MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc), true) as MvNavigationTreeUnit.TItemMd;
        // The balance command node is given the audit storage's model manager.
        LinkItem.ModelManager = (FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit).ModelManager;
        // The spreadsheet is attached only if it exists in the program folder. Its name is
        // appended to ProgramPath with no separator added here, and the same name is used as the
        // display name.
        if (Borland.Vcl.Units.SysUtils.FileExists(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "Efterposteringsark.xls"))
        {
            // If no attached-files extender is returned, the null-conditional call skips adding
            // the file reference.
            MvUtilsUnit.TMvUtil.GetOrCreateAttachedFilesExtender(LinkItem)?.AddFileReference(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "Efterposteringsark.xls", "Efterposteringsark.xls",0);
        }

        NewItem.AddModel(SetAmountOfDocumentation(Borland.Delphi.TObjectHelper.ClassType(this) as se, new MvNavigationTreeUnit.TCommandItemMd("ShowAccountRowManagerView", "Posttypeinddeling", MvNavigationTreeUnit.TItemType.ptNone, "{85DBA5E1-1BE3-44C4-9C74-0EC6F951ACA1}", false, false, false), MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc), true);
        HelpTechnique = NewItem.AddModel(SetAmountOfDocumentation(Borland.Delphi.TObjectHelper.ClassType(this) as se, new MvNavigationTreeUnit.TItemMd("Indholdsfortegnelse", "{4D8CC417-29AC-43FD-A005-B2AA25338708}", true, false, false, MvNavigationTreeUnit.TVisible.tiVisibleInBothDocumentationModes)
                                            , MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc), true) as MvNavigationTreeUnit.TItemMd;
    }
}

}
