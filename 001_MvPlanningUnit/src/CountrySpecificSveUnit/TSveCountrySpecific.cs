/*
 * Overrides TBaseCountrySpecific to supply an audit navigation tree, chart-of-accounts lookup,
 * form help keys, status buttons with their captions, and a set of constant or storage-driven
 * configuration answers. TreeFactory is the entry point for the tree. It creates the root and
 * stage nodes, then calls the Create*Data overrides and the static Add* helpers in a fixed order
 * to fill them. GUID literals written into that tree are matched again by IsFormInPageGroup and
 * GetAuditReportSettingsItemMdGuid, and checklist id strings are matched again by GetFormHelpId,
 * so those literals are shared keys. Storage-dependent answers read FAppStorageUnit cast to
 * TAuditStorageUnit.
 */
using System;
using System.Runtime.InteropServices;
using AccountsManagerInterfaceUnit;
using AccountsManagerUIInterfaceUnit;
using AuditBasicUnit;
using AuditReportSveDocumentUnit;
using AuditReportSveFrameUnit;
using AuditStorageUnit;
using BaseAppStorageUnit;
using Borland.Vcl.Units;
using CompDataUnit;
using CountrySpecificBaseUnit;
using GenericCheckListDocumentUnit;
using CyveviaSystemTypes;
using MvAnalysisHeadUnit;
using MvAptaTestUnit;
using MvAssignmentEntryUnit;
using MvAuditStepModelsUnit;
using MvClosingAuditCheckListUnit;
using MvCompanyDescriptionUnit;
using MvDescriptionListUnit;
using MvDiagram_AnalysisUnit;
using MvDocumentationGuideUnit;
using MvErrorNotationSummaryDocumentUnit;
using MvFundamentalDataUnit;
using MvIncommingBalanceUnit;
using MvKeyRatioSummaryReviewUnit;
using MvModelUnit;
using MvNavigationTreeUnit;
using MvPlanningUnit;
using MvRoutineDescriptionUnit;
using MvStartPlanningHeadUnit;
using MvSummaryReviewUnit;
using MvWorkPaperUnit;
using NavigationViewTypesUnit;
using ReSimpleTypesUnit;
using ReTypes;
using SiChartOfAccount;

namespace CountrySpecificSveUnit
{
    public partial class TSveCountrySpecific : TBaseCountrySpecific
    {
        /// <summary>
        /// Copies a chart-of-accounts record into a new TAccountInfoObject. The integers Rsv1 and
        /// Rsv2 are stored as decimal strings under the extended-info keys SRUCode1 and SRUCode2,
        /// so a value of 0 is stored as the string "0", not left out. The account type comes from
        /// TAuditBasic.ResultAccount applied to the account number parsed as an integer. StrToInt
        /// raises on an account that is not a whole number, and when this runs inside
        /// GetAccountInfo the empty catch there turns that into a null result.
        /// </summary>
        internal TAccountInfoObject COARecToAccountInfoObject([In] TChartOfAccountRec COARec)
        {
            TAccountInfoObject Result = new TAccountInfoObject();
            Result.AccountId = COARec.Account;
            Result.AccountName = COARec.AccountName;
            Result.ExtendedInfo.set_Values("SRUCode1", SysUtils.IntToStr(COARec.Rsv1));
            Result.ExtendedInfo.set_Values("SRUCode2", SysUtils.IntToStr(COARec.Rsv2));
            // Any account number that ResultAccount accepts becomes atResult; every other number
            // falls back to atBalance, so there is no third outcome.
            if (TAuditBasic.ResultAccount(SysUtils.StrToInt(COARec.Account))) Result.AccountType = TAccountType.atResult; else Result.AccountType = TAccountType.atBalance;
            // Every account built from a chart record is marked with Internal false, whatever the
            // record contains.
            Result.Internal = false;
            return Result;
        } // COARecToAccountInfoObject
        
        /// <summary>
        /// True when the per-year metadata value mdUseAptaDocPossibleOnInFinancialYear is exactly
        /// "T", or when the application-wide GetUseAptaDocumentationPossible is true. The string
        /// comparison is ordinal and case-sensitive, so "t" or "True" count as off. Because ||
        /// short-circuits, the application setting is read only when the metadata value is not "T".
        /// The cast to TAuditStorageUnit throws InvalidCastException if FAppStorageUnit holds
        /// another type. AuditorDocumentationOptionCount and AuditorDocumentationOption each call
        /// this separately.
        /// </summary>
        internal bool ShowAptaOption()
        {
            return ((TAuditStorageUnit)FAppStorageUnit).GetMetadataValue(TReMetaData.mdUseAptaDocPossibleOnInFinancialYear) == "T" || AuditAppUnit.Units.AuditAppUnit.AuditApp.GetUseAptaDocumentationPossible();
        } // ShowAptaOption
        
        /// <summary>
        /// Language code handed to the base, returned as a literal with no lookup.
        /// </summary>
        protected internal override string GetLocalLanguage()
        {
            return "sve";
        } // GetLocalLanguage
        
        /// <summary>
        /// Resolves AccountId against the chart of accounts whose GUID is stored in metadata. With
        /// ShowList true, a chart list is shown with AccountId passed in, and the record it returns
        /// is converted. With ShowList false, the record is looked up directly. The result is null
        /// when no chart GUID is stored, when the list or lookup returns false, or when any step
        /// inside the try throws, because the empty catch swallows every exception. That includes a
        /// non-numeric account number rejected in COARecToAccountInfoObject.
        /// </summary>
        protected internal override TAccountInfoObject GetAccountInfo([In] string AccountId, bool ShowList)
        {
            TAccountInfoObject Result = null;
            
            // Filled by ref from the list or lookup call; it is read only when that call returns
            // true.
            TChartOfAccountRec ChartOfAccountRec = default(TChartOfAccountRec);
            
            string Res;
            string COAFileName;
            
            // This cast and metadata read sit outside the try, so a storage unit of the wrong type
            // throws here instead of yielding null. An empty value skips all file access and
            // returns null.
            Res = ((TAuditStorageUnit)FAppStorageUnit).GetMetadataValue(TReMetaData.mdChartOfAccounts);
            if (!string.IsNullOrEmpty(Res)) {
                try {
                    // The GUID from metadata is turned into a file name; both chart calls below
                    // take that file name, not the GUID.
                    COAFileName = SiChartOfAccount.Units.SiChartOfAccount.ChartOfAccountGuidToFileName(Res);
                    if (ShowList) {
                        // The "" and true arguments are passed unchanged to
                        // ShowChartOfAccountList. A false return, for example when no record is
                        // chosen, leaves Result null.
                        if (SiChartOfAccount.Units.SiChartOfAccount.ShowChartOfAccountList(COAFileName, AccountId, ref ChartOfAccountRec, "", true)) Result = COARecToAccountInfoObject(ChartOfAccountRec);
                    } else if (SiChartOfAccount.Units.SiChartOfAccount.FindChartOfAccountDataRec(COAFileName, AccountId, ref ChartOfAccountRec)) Result = COARecToAccountInfoObject(ChartOfAccountRec);
                } catch (Exception) {
                }
            }
            // Result is still null unless one of the two chart calls returned true and the
            // conversion finished without throwing.
            return Result;
        } // GetAccountInfo
        
        /// <summary>
        /// Fills the fundamental-data stage with one folder node. That folder holds the
        /// documentation guide, company data and assignment entry forms, two command items and two
        /// plain sub-folders. Every node here is tagged with all three documentation amounts, so
        /// this stage has no entries that depend on the chosen amount. TMvFormItemMd receives the
        /// model type name through nameof, so renaming a model class changes the string placed in
        /// the tree.
        /// </summary>
        public override void CreateFundamentalData(TItemMd TreeItem)
        {
            TItemMd ItemMd;
            
            // The folder is a plain TItemMd with a caption and GUID only. AddModel's result is
            // cast with as so that the forms below can be added under it.
            ItemMd = TreeItem.AddModel(SetAmountOfDocumentation(new TItemMd("Grunduppgifter", "{0DCC9C22-BDC8-414E-A0D3-A23A77A092BC}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvDocumentationGuideModel), "Dokumentationsguide", 1313, "{7BA7A806-CAA3-4E16-9E40-122893B74339}", false, true, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvFundamentalDataModel), "Bolagsuppgifter", 1339, "{EA5FACBE-1D72-43FF-819C-D160BD1467E6}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvAssignmentEntryModel), "Uppdragsanmälan", 962, "{1C502C59-9E13-4772-B21E-6ABC3D5642B6}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            // Command items take a command name string such as ShowAccountBalanceView instead of a
            // model type name. That string is not checked by the compiler, so its spelling must
            // match wherever the command is handled.
            ItemMd.AddModel(SetAmountOfDocumentation(new TCommandItemMd("ShowAccountBalanceView", "Saldobalans", TItemType.itbLevel1, "{0BE86A1B-AD4C-484B-8367-87D37CB92DD9}", false, false, false), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TCommandItemMd("ShowAccountRowManagerView", "Avsnittsindelning", TItemType.itbLevel1, "{C49DA2CE-2719-4155-B19A-8022D9DB08DA}", false, false, false), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            // The two plain sub-folders get no children in this class.
            ItemMd.AddModel(SetAmountOfDocumentation(new TItemMd("Innehållsförteckningar", "{4D8CC417-29AC-43FD-A005-B2AA25338708}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TItemMd("Pärmetiketter", "{D3E9DD89-A7C4-421D-A916-44356E984158}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
        } // CreateFundamentalData
        
        /// <summary>
        /// Fills the risk-assessment stage. In order, it adds four groups. First, the
        /// start-planning head with its independence-analysis subtree and engagement forms. Second,
        /// the company-description summary with its description forms and multi-year graphs. Third,
        /// the routine-description head with basic controls, the APTA test and the routine forms.
        /// Fourth, the strategy summary, the materiality-and-risk form and a strategy folder
        /// holding one report item. ItemMd is reused as the current parent for each group, and Md
        /// holds the independence-analysis node while its children are added. The GUIDs of the four
        /// group heads are tested again in IsFormInPageGroup.
        /// </summary>
        public override void CreatePlanningData(TItemMd TreeItem)
        {
            TItemMd ItemMd;
            TItemMd Md;
            // IsFormInPageGroup tests this head's GUID for pgPageGroup1. Changing the GUID here
            // without changing it there drops this subtree from that page group. The "head" string
            // is the extra id argument taken by this TMvFormItemMd constructor form.
            ItemMd = TreeItem.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvStartPlanningHeadModel), "head", "Inledande handlingar", 1463, "{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", true, false, TItemType.itbLevel2, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            // Md is the parent of the seven TAI_* forms below. The summary node carries all three
            // documentation amounts, while each of its children is tagged amFull only.
            Md = ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TAI_SummaryJudgement), "Oberoendeanalys/Sammanfattning", 990, "{BC1CB0A8-9176-4381-8D65-E533C2D0F3BC}", true, false, TItemType.itbLevel2, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            Md.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TAI_VestedInterest), "Uppdragets omfattning", 984, "{DADC948E-CDBA-4142-8903-342453491C11}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amFull), true);
            Md.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TAI_SelfInterest), "Egenintresse", 1357, "{261F6821-9B99-40D9-9982-29FAD40D3F5C}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amFull), true);
            Md.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TAI_InternalScrutiny), "Självgranskning", 985, "{07F6A8D0-A085-490C-8D78-7D408953E09B}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amFull), true);
            Md.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TAI_PartnerStanding), "Partsställning", 986, "{D8AD59B1-4984-4907-97F1-9931B8ABB7DB}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amFull), true);
            Md.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TAI_Friendship), "Vänskap", 987, "{B70BD2F5-F0AB-4A08-9F6E-109C61FA56A8}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amFull), true);
            Md.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TAI_Fright), "Skrämsel", 988, "{10FA2B41-5561-4DDC-8CFE-FBC4696B9924}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amFull), true);
            Md.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TAI_Other), "Övrigt", 989, "{C5B2F9B1-0BF5-42B5-8C7E-55008844C950}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvRelationLetterModel), "Uppdragsbedömning", 1354, "{CF8BFC09-0844-4994-BEE4-6962B0746F80}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvEngagementLetterModel), "Uppdragsbrev", 1353, "{84B17F1E-6D0A-4957-BECA-D8B5918C9F29}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvEventsAndObservationsPlanningModel), "Noteringar från tidigare års revisioner", 1169, "{1F8D8DDC-75CA-486B-A282-29B9365AAD6F}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            // This form is tagged amFull only, unlike its engagement-related siblings, which carry
            // all three amounts.
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvInstructionsPlanningModel), "Instruktioner till/från andra revisorer", 1318, "{B0DA4CEF-39B3-461C-9EF4-00C3BE63ECEA}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvPreparationMeetingModel), "Planeringsmöte", 1450, "{F7B9D5FA-213C-4AD6-8854-ACAD5C177AE0}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvEventsAndObservationsPlanning2Model), "Väsentliga händelser", 1351, "{96DB7CD1-B733-4A5C-A12A-F240C2ABB34A}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            // Second planning group; IsFormInPageGroup matches its GUID for pgPageGroup2. The
            // children use three tag sets: amLimited|amFull, amFull only, and all three amounts
            // for the materiality-number form.
            ItemMd = TreeItem.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TSummaryCompanyDescriptionModel), "Förståelse av företaget och dess miljö/Sammanfattning", 1018, "{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}", true, false, TItemType.itbLevel2, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            // Form items that take a string id before the caption let one model type appear
            // several times. TPlainCompanyDescriptionModel is added eleven times below, and the
            // entries differ only by ids such as "organization" or "personnel", plus caption and
            // GUID.
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TBusinessDescriptionModel), "business", "Verksamhet", 914, "{0FB35BC5-4C43-4266-8D42-7551D61B7961}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TOwnerManagementDescriptionModel), "owner-and-management", "Intressenter och ramvillkor", 915, "{E1AE7843-CE7F-43B1-B47E-A0FF4DA0B26F}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvKeyRatioModel), "Nyckeltal", 1165, "{28E899DD-7883-40D9-BA88-32A768CEE3C3}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            // Inserts the multi-year graph subtree between the key-ratio form and the first plain
            // description. The helper passes the graph head through SetAptaDocumentationDependent
            // as well as SetAmountOfDocumentation.
            AddGraphsToItemMd(ItemMd);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TPlainCompanyDescriptionModel), "historical-development", "Historik/ekonomisk utveckling", 916, "{04E23631-CF28-4328-890C-38ECE9D30CA4}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TPlainCompanyDescriptionModel), "financial-situation", "Finansiell situation", 952, "{25346112-F9EC-482B-B59F-C930E9C354E4}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TPlainCompanyDescriptionModel), "long-term-planning", "Långtidsplaner", 917, "{E6869588-7EA3-4416-97E8-48ED8387A099}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TPlainCompanyDescriptionModel), "business-situation", "Marknadssituation och kritiska framgångsfaktorer", 918, "{EC73C668-2649-45E2-8843-CB82CF6DF507}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TPlainCompanyDescriptionModel), "organization", "Organisation", 919, "{F3C7C091-140A-4D95-8B42-644F3223C220}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TPlainCompanyDescriptionModel), "personnel", "Personalsituation", 920, "{5ADCA2FA-D9D3-4E04-A1D9-9F2DDF06FDB8}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TPlainCompanyDescriptionModel), "customers-and-sales", "Kunder och försäljning", 921, "{E7F93E40-5F3A-48F9-AF17-6E64E0A85DC9}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TPlainCompanyDescriptionModel), "contractor-and-purchasing", "Leverantörer och inköp", 922, "{4185EC06-4AEC-4B73-AD0F-5A582E73ECBA}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TPlainCompanyDescriptionModel), "production-services", "Produkter/Produktion/tjänster", 951, "{81956062-7436-4F4B-8B5E-0ADF811FB5A5}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TPlainCompanyDescriptionModel), "financial-control", "Bokföringsorganisation och ekonomistyrning", 953, "{5675914F-85C4-41E3-98EA-C8CD2D551242}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TBookkeepingPrinciplesCompanyDescriptionModel), "Bokföringsprinciper och andra problemställningar", 911, "{E7D3D0EE-29C1-4F19-BF0B-0D88F78507D2}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TInformationSystemCompanyDescriptionModel), "IT-system", 954, "{87A46439-2DE1-4F76-A7DD-438A9B53A601}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TPlainCompanyDescriptionModel), "other", "Övrig information om företaget", 955, "{7B18ABB3-4B8F-4DAB-9D04-852F23D11318}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvMaterialityNumberModel), "Väsentlighetstal", 1168, "{0FE2733A-CE54-40C3-964C-3049C5222EE2}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TItEnvironmentCompanyDescriptionModel), "Bedömning av intern kontroll på företagsnivå", 1321, "{FA24AD49-1F97-4E86-A67C-C3BA173EB432}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TInregularityAndErrorsCompanyDescriptionModel), "Bedömning av risk för oegentligheter", 1315, "{0B0012CD-7AA0-4229-BE89-C504D4CC6105}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            // Third planning group; IsFormInPageGroup matches its GUID for pgPageGroup3. The
            // caption embeds escaped double quotes as literal characters.
            ItemMd = TreeItem.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvRoutineDescriptionHeadModel), "head", "Rutinbeskrivningar med \"Vad kan gå fel\"", 1355, "{B76488B0-B456-4078-8C72-AB91D6C1C3D6}", true, false, TItemType.itbLevel2, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            TItemMd InnerItemMd2 = default(TItemMd);
            // With Insert false the basic-controls head is added through AddModel and returned.
            // The import-control command is then hung under that returned node, not under ItemMd.
            // The APTA test goes next directly under ItemMd, and the routine forms are added after
            // all three calls.
            InnerItemMd2 = AddAnalysisHeadItemMd(ItemMd, false);
            AddImportControlToItemMd(InnerItemMd2);
            AddAptaTestToItemMd(ItemMd);
            // All eight routine forms share TMvRoutineDescription_Model and differ by their
            // upper-case ids, and GetFormHelpId gives every one the same help key. PURCHASE, SALE,
            // SALARY and ACCOUNTING are tagged amLimited|amFull; STOCK, PAYMENT, OTHER and
            // IT-PROCESS are tagged amFull only.
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvRoutineDescription_Model), "PURCHASE", "Inköp", 964, "{B6D95957-1371-4A6E-8EF5-833ADCE33FC9}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvRoutineDescription_Model), "SALE", "Försäljning", 965, "{ACE7BD0C-A098-43BF-AAD9-453706349263}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvRoutineDescription_Model), "SALARY", "Lön", 966, "{BBFC27C6-7C3E-4AD0-A122-E31A8F46E19B}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvRoutineDescription_Model), "STOCK", "Lager", 1110, "{72A5C5C8-4D98-461C-8309-68E74E373FC5}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvRoutineDescription_Model), "PAYMENT", "Likvida medel", 967, "{137232C8-A4FF-431A-81B1-7A25F56015E2}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvRoutineDescription_Model), "OTHER", "Övriga rutiner", 968, "{C6AA6E19-E639-490D-B8A4-B64568FAFE9C}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvRoutineDescription_Model), "ACCOUNTING", "Bokslutsrutin", 963, "{97588A67-7A27-4482-BC74-EEBDE72066C9}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvRoutineDescription_Model), "IT-PROCESS", "Allmänna IT-kontroller", 1316, "{B06352EC-82C4-46BB-B079-2904C5A9C494}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amFull), true);
            // The three nodes added from here on sit directly under the stage node, not under the
            // routine head. IsFormInPageGroup matches the strategy summary's GUID for
            // pgPageGroup4.
            ItemMd = TreeItem.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvSummaryPlanningModel), "Revisionsstrategi/Sammanfattning", 1173, "{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}", true, false, TItemType.itbLevel2, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            ItemMd = TreeItem.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvEvalOfMaterialityAndRiskPlanningModel), "Bedömning av väsentlighet och risk", 1170, "{19F99288-442A-4C57-B34A-FA73E494E9FF}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            ItemMd = TreeItem.AddModel(SetAmountOfDocumentation(new TItemMd("Övergripande revisionsstrategi", "{F041CBAF-0562-4B44-A833-99707A6D053A}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            // The strategy folder's only child is a report-to-workpaper item built with
            // TReportId.itNoReports.
            ItemMd.AddModel(SetAmountOfDocumentation(new TReportToWp(TReportId.itNoReports), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
        } // CreatePlanningData
        
        /// <summary>
        /// Fills the risk-management stage. It adds the incoming-balance form, then a balance-sheet
        /// folder and an income-statement folder that each hold sub-folders of workpaper items,
        /// then two checklist groups built from TGenericCheckListModel. Every workpaper and folder
        /// carries all three documentation amounts, and only four checklists are limited to amFull.
        /// IsFormInPageGroup matches the GUIDs of the incoming-balance, balance-sheet,
        /// income-statement, closing-audit and annual-report-summary nodes, and GetFormHelpId
        /// matches the checklist ids, so the values on both sides must stay equal.
        /// </summary>
        public override void CreateExameningData(TItemMd TreeItem)
        {
            TItemMd ItemMd;
            TItemMd InnerItemMd;
            // IsFormInPageGroup tests this form's GUID for pgPageGroup5pre, separately from the
            // balance-sheet and income-statement folders.
            ItemMd = TreeItem.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvIncommingBalanceModel), "Incomming balance", "Genomgång av ingående balanser", 1345, "{978FB9BC-9F78-4829-BFC1-62D2ECA26C89}", false, true, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            // Balance-sheet folder. Its GUID is one of the two that pgPageGroup5 accepts; the
            // other is the income-statement folder further down. InnerItemMd is reassigned to each
            // sub-folder in turn and receives that sub-folder's workpapers.
            ItemMd = TreeItem.AddModel(SetAmountOfDocumentation(new TItemMd("Balansräkning", "{B4224842-8B43-4D38-BEF1-70F556350083}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            InnerItemMd = ItemMd.AddModel(SetAmountOfDocumentation(new TItemMd("Anläggningstillgångar", "{6C4973A8-ADAE-4FD8-964C-B96B674229D6}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            // TWorkpaperItemMd takes a workpaper id string, a kind and -1. Every item under the
            // balance sheet uses wpkBalance, and every item under the income statement uses
            // wpkResult. The ids are plain strings, so "13A" to "13E" are distinct entries, added
            // in call order with 13E written before 13C.
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("10", TMvWorkPaperKind.wpkBalance, -1, "{12E4A12E-2CDE-4246-BBD9-419040365A55}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("11", TMvWorkPaperKind.wpkBalance, -1, "{5CB79374-9804-43BA-909F-BAE8E87384E9}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("12", TMvWorkPaperKind.wpkBalance, -1, "{3B4EEE73-1C26-43BA-89B2-071FE27FEA2C}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("13A", TMvWorkPaperKind.wpkBalance, -1, "{03FA4367-BA01-410C-B166-407BDFBC821F}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("13B", TMvWorkPaperKind.wpkBalance, -1, "{47BBF228-B319-4014-9248-A97E3FE09D44}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("13E", TMvWorkPaperKind.wpkBalance, -1, "{3EA9D4CC-C321-4D6D-A33E-B263D7C11F45}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("13C", TMvWorkPaperKind.wpkBalance, -1, "{7B1E14DA-3B34-4122-87D6-982CEB1192DE}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("13D", TMvWorkPaperKind.wpkBalance, -1, "{A2043F28-2415-45ED-9865-8E9BF0DDE70B}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd = ItemMd.AddModel(SetAmountOfDocumentation(new TItemMd("Omsättningstillgångar", "{223FF28C-5252-4CD7-9782-9C0AF659AABE}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("14A", TMvWorkPaperKind.wpkBalance, -1, "{246CA1CB-4489-46C0-B9C5-7603E886D2CA}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("14B", TMvWorkPaperKind.wpkBalance, -1, "{67BA9988-ECD7-4243-9291-412A5E962911}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("14C", TMvWorkPaperKind.wpkBalance, -1, "{D7316AAC-8590-4A89-927F-31AB2E01392F}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("15", TMvWorkPaperKind.wpkBalance, -1, "{AD6C0C15-99DF-4B5E-8C97-07123C0A04ED}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("16", TMvWorkPaperKind.wpkBalance, -1, "{DEA34D82-12D4-434A-BE24-5493A72125BC}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("17", TMvWorkPaperKind.wpkBalance, -1, "{B09B0F24-2326-429B-9427-91709B628458}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("18", TMvWorkPaperKind.wpkBalance, -1, "{B06620E5-6B5C-41AC-9414-A5573DCA1035}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("19", TMvWorkPaperKind.wpkBalance, -1, "{ED434CF7-BDF3-4217-B351-24160D7520A1}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            // Folder captions such as "EK, OR" are display text only; no method in this class
            // compares against them.
            InnerItemMd = ItemMd.AddModel(SetAmountOfDocumentation(new TItemMd("EK, OR", "{C126C858-9CBC-44BA-98CD-2C38B6083881}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("20", TMvWorkPaperKind.wpkBalance, -1, "{1A5D3171-63F4-49E9-AFF7-26AF07C77A62}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("21", TMvWorkPaperKind.wpkBalance, -1, "{654D109D-7CF6-4039-9D97-C7E54C434031}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd = ItemMd.AddModel(SetAmountOfDocumentation(new TItemMd("Avsättningar, Långfristiga skulder", "{DB2F22B6-700F-4DEB-B2CC-ECB75FA7CF65}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("22", TMvWorkPaperKind.wpkBalance, -1, "{9A8421FA-A492-458E-AA3D-90EB39AC60C7}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("23A", TMvWorkPaperKind.wpkBalance, -1, "{D9D72A2B-AF30-4471-BE28-A2A75301AECF}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("23B", TMvWorkPaperKind.wpkBalance, -1, "{5E583837-BA57-4037-9D31-A1536B46881A}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd = ItemMd.AddModel(SetAmountOfDocumentation(new TItemMd("Kortfristiga skulder", "{4704DFF7-6B71-402F-939B-75BAA886EF20}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("24A", TMvWorkPaperKind.wpkBalance, -1, "{46886196-51CA-4715-A38E-1B9C7F22E544}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("24B", TMvWorkPaperKind.wpkBalance, -1, "{78AD7585-974A-4FD2-9458-C42E7F82F42D}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("25", TMvWorkPaperKind.wpkBalance, -1, "{027EDBDC-04E1-400F-8489-8773462D9C30}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("27", TMvWorkPaperKind.wpkBalance, -1, "{CB501E8E-EF1B-407A-9352-DBF406DC51B4}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("28", TMvWorkPaperKind.wpkBalance, -1, "{4D76B59E-9C56-458C-AAF9-15FA13C19555}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("29", TMvWorkPaperKind.wpkBalance, -1, "{A8CE38F5-C3BE-4C4A-9CE0-08D685B3E4DC}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            // Income-statement folder, the second GUID accepted for pgPageGroup5. A workpaper
            // under one of its sub-folders matches that group two levels up its owner chain.
            ItemMd = TreeItem.AddModel(SetAmountOfDocumentation(new TItemMd("Resultaträkning", "{ABD6BF3C-418B-4213-84BB-05C48B28C8B9}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            InnerItemMd = ItemMd.AddModel(SetAmountOfDocumentation(new TItemMd("Intäkter", "{AA975B9A-618A-4DCE-A5CF-4C8A8A906E24}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            // Result-kind workpapers; each sub-folder lists exactly the ids written here, with no
            // ranges computed.
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("30", TMvWorkPaperKind.wpkResult, -1, "{8EECD8D1-0209-4AFC-9B0B-3AE4A0CE145F}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("39", TMvWorkPaperKind.wpkResult, -1, "{6F0B40EF-70D3-4FD7-99B9-F4890EDA3186}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd = ItemMd.AddModel(SetAmountOfDocumentation(new TItemMd("Kostnader", "{B74138B6-E157-4D2F-BEB5-39DE2B306B02}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("40", TMvWorkPaperKind.wpkResult, -1, "{C0D2DCF2-31BE-40DB-A689-B3A55E5CC4D9}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("50", TMvWorkPaperKind.wpkResult, -1, "{BF5D1892-7CDC-403D-825E-28300A862264}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("70", TMvWorkPaperKind.wpkResult, -1, "{C47F10A8-0BAC-4069-9727-D35B6F04EE14}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("78", TMvWorkPaperKind.wpkResult, -1, "{B7E9D8E4-2ED2-4F0D-9FEF-8F71FCD08694}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd = ItemMd.AddModel(SetAmountOfDocumentation(new TItemMd("Finansiella poster", "{FC40B930-B775-47FB-9FEE-0923E8CA54A4}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("80", TMvWorkPaperKind.wpkResult, -1, "{1072ACFA-D85E-4E3E-8677-E738B2D71FF9}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd = ItemMd.AddModel(SetAmountOfDocumentation(new TItemMd("Bokslutsdispositioner", "{257D7CF1-9C8C-41EC-97B7-9BD66C61B2DE}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("88", TMvWorkPaperKind.wpkResult, -1, "{AC2A9867-1C6C-409A-AC87-C2C31487FCB5}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd = ItemMd.AddModel(SetAmountOfDocumentation(new TItemMd("Skatter", "{A51C6D89-81BD-4483-9298-046994B1C179}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("89A", TMvWorkPaperKind.wpkResult, -1, "{E0F61766-FBCD-47FD-9E29-C1C0ED62BAE1}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd = ItemMd.AddModel(SetAmountOfDocumentation(new TItemMd("Årets resultat", "{44185EB0-B908-4679-8FC5-1FF5AD5CC5C7}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TWorkpaperItemMd("89B", TMvWorkPaperKind.wpkResult, -1, "{13C6FD23-15DE-4292-A627-625E8C29FC0E}", false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            // Closing-audit head; IsFormInPageGroup matches it for pgPageGroup6. The nine
            // TGenericCheckListModel ids below are exactly the list that GetFormHelpId maps to
            // ClosingAuditHead_MONITOR. A checklist added here without its id there gets
            // Assessment_MONITOR instead.
            ItemMd = TreeItem.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvClosingAuditHeadModel), "head", "Allmänna revisionshandlingar", 1342, "{FF09814C-C886-49AC-B435-A958D0913B31}", true, false, TItemType.itbLevel2, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            // Checklist entries pass 0 in the numeric argument where the other form items in this
            // class pass a non-zero number.
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TGenericCheckListModel), "administration-check-list", "Förvaltning", 0, "{62187BBA-D9D5-470A-A979-4405D263CCBA}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TGenericCheckListModel), "money-laundering", "Penningtvätt", 0, "{5CD1BE06-040C-4383-8DAD-689450CB8ABB}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TGenericCheckListModel), "evaluation-of-irregularity-and-errors", "Bedömning av oegentligheter och fel", 0, "{A8BEE98D-3BFF-4F21-853E-502086E591C3}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TGenericCheckListModel), "related-party", "Närstående parter", 0, "{4D3D1AEB-FFE6-4B0B-BDDE-0783E4ED8504}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            // This checklist and the next one are tagged amFull only; the other closing-audit
            // checklists carry all three amounts.
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TGenericCheckListModel), "service-organization", "Överväganden vid anlitande av servicebyrå", 0, "{27E11E41-4685-43A2-9F18-421870EE882B}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TGenericCheckListModel), "using-other-experts-work", "Användning av andras arbeten", 0, "{2AEF1150-8E0B-43DE-BA53-7E99141242DD}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TGenericCheckListModel), "event-after-the-balance-sheet-date", "Händelser efter räkenskapsårets slut", 0, "{597CFCA2-3C8C-469B-BE24-29CC16952328}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TGenericCheckListModel), "going-on-concern", "Fortsatt drift", 0, "{439CFDA2-BE9B-4734-BBC3-C550FAC88A70}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TGenericCheckListModel), "written-statement-from-the-board-of-directors", "Uttalanden från företagsledningen", 0, "{EAF239D4-173E-45AC-8F05-166FBA40150E}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            // Annual-report summary; IsFormInPageGroup matches it for pgPageGroup7. Unlike the
            // closing-audit head, this head is itself a TGenericCheckListModel. Its id
            // "assesm-head" is not in GetFormHelpId's closing-audit list, so the head and its
            // children all resolve to Assessment_MONITOR.
            ItemMd = TreeItem.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TGenericCheckListModel), "assesm-head", "Årsredovisning/Sammanfattning", 0, "{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}", true, false, TItemType.itbLevel2, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TGenericCheckListModel), "assesm", "Förvaltningsberättelse", 0, "{396D5E57-5C0B-47BD-9D4B-664CCFF2A38B}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TGenericCheckListModel), "accounting-note", "Resultat- och balansräkning", 0, "{2D32F5B1-1201-499E-853C-95AA837362C5}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TGenericCheckListModel), "note", "Noter", 0, "{CF7EB761-0FE7-4C20-B07E-03087E0F50AF}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            // The cash-flow and group-accounts checklists are tagged amFull only.
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TGenericCheckListModel), "cashflow", "Kassaflödesanalys", 0, "{8A9D47A1-9A1B-4D02-BAF1-022F106304B5}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TGenericCheckListModel), "koncern", "Koncernredovisning", 0, "{30812EDF-4B05-45B5-BE0F-B64EA67DCD80}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TGenericCheckListModel), "contingent-liabilities-and-collaterals-provided", "Ställda säkerheter och Eventualförpliktelser", 0, "{C5777221-AC6D-4574-8B53-B9F3E10BC049}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
        } // CreateExameningData
        
        /// <summary>
        /// Fills the conclusion stage with one head node. Under it go the error summary, the
        /// key-ratio analysis, a multi-year graph subtree, the review summary and a final
        /// checklist. All nodes carry all three documentation amounts. GetFormHelpId maps the final
        /// checklist id "reviewing-audit-summery" to ErrorNotationSummary_MONITOR with exactly this
        /// spelling, so both literals must change together.
        /// </summary>
        public override void CreateConclusionData(TItemMd TreeItem)
        {
            TItemMd ItemMd;
            ItemMd = TreeItem.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvSummaryReviewHeadModel), "Slutkontroll", 1356, "{CE1689C6-E175-487F-B1F0-7A2B5F1C297D}", true, true, TItemType.itbLevel2, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvErrorNotationSummaryModel), "total-error", "Sammanfattning av avvikelser och fel", 1360, "{15414AD5-3CD9-4C64-8AAF-7F7C43726413}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvKeyRatioSummaryReviewModel), "Nyckeltalsanalys", 1358, "{4A20083F-2D6D-4C67-9AFA-5D7B8A0C850F}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            // Adds the conclusion graph subtree. Its ids carry a -conclusion suffix and its GUIDs
            // differ from the planning graphs, so none of its ids or GUIDs repeat those added by
            // AddGraphsToItemMd.
            AddGraphsConclusionToItemMd(ItemMd);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvSummaryReviewOneModel), "Sammanfattning av utförd revision/Noteringar till nästa år", 1343, "{E8E97DB5-22E0-43FA-AE92-185C780FE27B}", false, false, TItemType.itbLevel1, true), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            ItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TGenericCheckListModel), "reviewing-audit-summery", "Utvärdering av utförd revision", 0, "{B3B862F5-11DE-40A2-90F7-6F36BFF090DF}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
        } // CreateConclusionData
        
        /// <summary>
        /// Fills the reporting stage with three folders, each expanded after its children are
        /// added. The first is an internal folder with one sub-folder, the second an external
        /// folder with three sub-folders, and the third an audit-report folder holding the
        /// audit-report data form and a command that shows the report. TreeFactory does not expand
        /// the reporting stage node itself, so this method sets Expanded on ParentItem at the end.
        /// </summary>
        public override void CreateReportingData(TItemMd ParentItem)
        {
            TItemMd Md;
            // The direct (TItemMd) cast throws InvalidCastException if AddModel returns another
            // type, whereas the as casts used in the other methods would give null.
            Md = (TItemMd)(ParentItem.AddModel(SetAmountOfDocumentation(new TItemMd("Internt", "{95BA3EE1-BF6A-4531-9246-2707F283D2F7}", true, true, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true));
            Md.AddModel(SetAmountOfDocumentation(new TItemMd("Revisionsnoteringar", "{FE88E72E-E591-4B6D-9645-8498FC79E12E}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            Md.Expanded = true;
            Md = (TItemMd)(ParentItem.AddModel(SetAmountOfDocumentation(new TItemMd("Externt", "{6476F860-4194-4B1E-B839-E883C45AB141}", true, true, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true));
            Md.AddModel(SetAmountOfDocumentation(new TItemMd("Rapport till ftg.ledningen", "{5B7D90CD-745D-4382-A9B3-B7E001B930FE}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            Md.AddModel(SetAmountOfDocumentation(new TItemMd("Andra dokument", "{98933E9E-8477-4B38-AFDF-1788A8A02B90}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            Md.AddModel(SetAmountOfDocumentation(new TItemMd("Annan extern korrespondens", "{5B2B847A-48E3-4F70-A7C6-9757640238C5}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            Md.Expanded = true;
            Md = (TItemMd)(ParentItem.AddModel(SetAmountOfDocumentation(new TItemMd("Revisionsberättelse", "{2C32CEE0-C85F-4226-B32D-C7044021833E}", true, true, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true));
            // GetAuditReportSettingsItemMdGuid returns this form's GUID as a separate literal, so
            // the two strings must stay identical.
            Md.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvAuditReportSveModel), "audit-report-data", "Uppgifter till revisionsberättelsen", 1447, "{ADC6B2C5-2E49-4834-A0AB-95D39DB235C3}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            // The only node in this class created with TItemType.itbLevel3.
            Md.AddModel(SetAmountOfDocumentation(new TCommandItemMd("ShowAuditReportCommand", "Revisionsberättelse", TItemType.itbLevel3, "{1F8F47EE-4F3B-4762-B8E0-6B08EC3698B9}", false, false, false), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            Md.Expanded = true;
            // Expands the stage node passed in; TreeFactory expands every other stage itself but
            // not this one.
            ParentItem.Expanded = true;
        } // CreateReportingData
        
        /// <summary>
        /// Builds and returns a new root node with the whole navigation tree under it; each call
        /// allocates a fresh tree and nothing is kept in fields. The fundamental-data stage hangs
        /// directly under the root. The risk-assessment, risk-management, conclusion and reporting
        /// stages hang under a node with id "audit". Each stage node takes its id from
        /// TNavigationViewTypesConverter.ConvertToStr for its TActiveStage value and is filled by
        /// the matching Create*Data override. A subclass that overrides one of those methods
        /// therefore changes only that stage's contents.
        /// </summary>
        public override TItemMd TreeFactory()
        {
            TItemMd Result;
            TItemMd StageMd;
            TItemMd AuditMd;
            
            // The root node is tagged like every other node and is expanded before any stage is
            // added.
            Result = SetAmountOfDocumentation(new TItemMd("data", "{97C5E447-87DA-43FD-9163-A714DE5FC905}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull);
            Result.Expanded = true;
            StageMd = Result.AddModel(SetAmountOfDocumentation(new TItemMd("Grundläggande upplysningar", TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asFundamentalData), "{48427BBC-D50E-499A-BC21-A0F8D5874CF4}", true, true, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            StageMd.Expanded = true;
            CreateFundamentalData(StageMd);
            // This node groups the four audit stages; its second string, "audit", is its id, while
            // the stage nodes take ids from the converter.
            AuditMd = Result.AddModel(SetAmountOfDocumentation(new TItemMd("Revision", "audit", "{93E42696-21F1-4762-86F4-AFEBBB7BD434}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            AuditMd.Expanded = true;
            StageMd = AuditMd.AddModel(SetAmountOfDocumentation(new TItemMd("Riskbedömning", TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asPlane), "{1FF71796-09D1-451B-BD3C-BAB93D282621}", true, true, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            StageMd.Expanded = true;
            CreatePlanningData(StageMd);
            StageMd = AuditMd.AddModel(SetAmountOfDocumentation(new TItemMd("Riskhantering", TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asExamening), "{F0F1C5A9-59CB-4C54-A9EA-7E0C3E7BC686}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            StageMd.Expanded = true;
            CreateExameningData(StageMd);
            // IsFormInPageGroup tests this stage node's GUID for pgPageGroup9, so every form
            // anywhere in the conclusion stage matches that group through its owner chain.
            StageMd = AuditMd.AddModel(SetAmountOfDocumentation(new TItemMd("Avslutning", TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asConclusion), "{9C59F5DC-1A90-4AAA-92BA-2C46CFD79EDC}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            StageMd.Expanded = true;
            CreateConclusionData(StageMd);
            // Unlike the stages above, Expanded is not set here; CreateReportingData sets it after
            // adding the folders.
            StageMd = AuditMd.AddModel(SetAmountOfDocumentation(new TItemMd("Rapportering", TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asReporting), "{EF160FA0-8ECC-40CF-A323-206547B6E51F}", true, false, false, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true) as TItemMd;
            CreateReportingData(StageMd);
            return Result;
        } // TreeFactory
        
        /// <summary>
        /// Picks a help key from the form's model type, its Id and bits of ExtraState, and falls
        /// back to the base implementation when no key was chosen. It returns true with NewValue
        /// set whenever a key was chosen here. Workpapers test the bit with value 2 and the
        /// assignment entry tests the bit with value 1; other bits are ignored. For example,
        /// ExtraState 3 on a TMvWorkPaperModel has bit 2 set and yields the APTA key, and
        /// ExtraState 1 on a workpaper yields ReviewAccounts_MONITOR. ExtraState 2 on
        /// TMvAssignmentEntryModel leaves NewValue empty and defers to the base.
        /// </summary>
        public override bool GetFormHelpId(TMd FormMd, string GuiClassName, int ExtraState, out string NewValue)
        {
            // NewValue is cleared first because the final check uses the empty string to mean no
            // key was chosen.
            NewValue = "";
            // A null FormMd skips every type test and goes straight to the base with NewValue
            // empty.
            if (FormMd != null) {
                if (FormMd is TMvWorkPaperModel) {
                    if ((ExtraState & 2) != 0) NewValue = "APTAUrvalAvTransaktionerFörGranskning"; else NewValue = "ReviewAccounts_MONITOR";
                } else if (FormMd is TMvAssignmentEntryModel) {
                    if ((ExtraState & 1) != 0) NewValue = "MultiUser_MISC";
                } else if (FormMd is TGenericCheckListModel) {
                    // The nine ids are the closing-audit checklists built in CreateExameningData,
                    // and reviewing-audit-summery comes from CreateConclusionData. Any other
                    // checklist id, such as note or cashflow, gets Assessment_MONITOR, so every
                    // TGenericCheckListModel receives a key here and never reaches the base.
                    if (FormMd.Id == "administration-check-list" || FormMd.Id == "money-laundering" || FormMd.Id == "evaluation-of-irregularity-and-errors" || FormMd.Id == "related-party" || FormMd.Id == "service-organization" || FormMd.Id == "using-other-experts-work" || FormMd.Id == "event-after-the-balance-sheet-date" || FormMd.Id == "going-on-concern" || FormMd.Id == "written-statement-from-the-board-of-directors") NewValue = "ClosingAuditHead_MONITOR"; else if (FormMd.Id == "reviewing-audit-summery") NewValue = "ErrorNotationSummary_MONITOR"; else NewValue = "Assessment_MONITOR";
                } else if (FormMd is TMvRoutineDescriptionConsiderModel) NewValue = "RoutineDescriptionHead_MONITOR"; else if (FormMd is TMvRoutineDescription_Model) NewValue = "RoutineDescriptionHead_MONITOR";
            }
            // The base receives the same out parameter, so whatever it writes replaces the empty
            // string set above.
            if (NewValue == "") return base.GetFormHelpId(FormMd, GuiClassName, ExtraState, out NewValue); else return true;
        } // GetFormHelpId
        
        /// <summary>
        /// Returns true for every caller, with no dependence on storage or options.
        /// </summary>
        public override bool UseEstimationInErrorOnPosts()
        {
            return true;
        } // UseEstimationInErrorOnPosts
        
        /// <summary>
        /// Must equal the number of cases in GetStatusButtonProperties, which handles indexes 0 to
        /// 6.
        /// </summary>
        public override int GetNumberOfStatusButtons()
        {
            return 7;
        } // GetNumberOfStatusButtons
        
        /// <summary>
        /// Fills in the status and hint for one status button. The first four buttons set
        /// wsNoRemark, wsNotApplicable, wsNoAuditAction and wsRemark; the last three set the memo,
        /// board-report and audit-report statuses. Each hint quotes the short caption that
        /// GetStatusAsString returns for the same status, for example U.a for wsNoRemark once the
        /// &amp; is removed. There is no default case, so an index outside 0..6 leaves WhenStatus
        /// and Hint as the caller passed them.
        /// </summary>
        public override void GetStatusButtonProperties(int IndexOfButton, ref TWhenStatus WhenStatus, ref string Hint, ref int Width)
        {
            // Width is assigned before the switch, so every button, including an index matching no
            // case, gets 43.
            Width = 43;
            switch (IndexOfButton) {
            case 0:
                {
                    WhenStatus = TWhenStatus.wsNoRemark;
                    Hint = "Sätt status \"Utan anmärkning (U.a)\"";
                    break;
                }
                
            case 1:
                {
                    WhenStatus = TWhenStatus.wsNotApplicable;
                    Hint = "Sätt status \"Ej tillämplig (E/T)\"";
                    break;
                }
                
            case 2:
                {
                    WhenStatus = TWhenStatus.wsNoAuditAction;
                    // The hint's U.åtg matches the caption U.&åtg from GetStatusAsString with the
                    // & removed.
                    Hint = "Sätt status \"Utan åtgärd (U.åtg)\"";
                    break;
                }
                
            case 3:
                {
                    WhenStatus = TWhenStatus.wsRemark;
                    Hint = "Sätt status \"anmärkning (Anm)\"";
                    break;
                }
                
            case 4:
                {
                    // The last three buttons set statuses whose captions in GetStatusAsString are
                    // &PM, &RTF and R&B.
                    WhenStatus = TWhenStatus.wsToAuditMemo;
                    Hint = "Skriv ut notering till \"PM\" (Till PM)";
                    break;
                }
                
            case 5:
                {
                    WhenStatus = TWhenStatus.wsLetterToBoardOfDirectors;
                    Hint = "Skriv ut notering till \"Rapport till företagsledningen\"";
                    break;
                }
                
            case 6:
                {
                    WhenStatus = TWhenStatus.wsModification;
                    Hint = "Skriv ut notering till \"Till revisionsberättelsen\"";
                    break;
                }
                
            }
        } // GetStatusButtonProperties
        
        /// <summary>
        /// Maps a status to its short caption. Captions keep an &amp; before the accelerator
        /// character, and with GetCaptionStr false every &amp; is removed. For example,
        /// wsNoAuditAction gives "U.&amp;åtg" with GetCaptionStr true and "U.åtg" with it false.
        /// wsNotSet gives an empty string, and wsYes and wsNo have captions even though no status
        /// button sets them. Any status without a case throws.
        /// </summary>
        public override string GetStatusAsString(TWhenStatus Status, [DefaultParameterValue(false)] bool GetCaptionStr)
        {
            string Result = default(string);
            switch (Status) {
            case TWhenStatus.wsNotSet:
                {
                    // Empty for an unset status, and still empty after the & removal below.
                    Result = "";
                    break;
                }
                
            case TWhenStatus.wsToAuditMemo:
                {
                    Result = "&PM";
                    break;
                }
                
            case TWhenStatus.wsNoRemark:
                {
                    Result = "&U.a";
                    break;
                }
                
            case TWhenStatus.wsNotApplicable:
                {
                    Result = "&E/T";
                    break;
                }
                
            case TWhenStatus.wsNoAuditAction:
                {
                    Result = "U.&åtg";
                    break;
                }
                
            case TWhenStatus.wsRemark:
                {
                    Result = "A&nm";
                    break;
                }
                
            case TWhenStatus.wsYes:
                {
                    Result = "&Ja";
                    break;
                }
                
            case TWhenStatus.wsNo:
                {
                    Result = "&Nej";
                    break;
                }
                
            case TWhenStatus.wsLetterToBoardOfDirectors:
                {
                    Result = "&RTF";
                    break;
                }
                
            case TWhenStatus.wsModification:
                {
                    Result = "R&B";
                    break;
                }
                
            default:
                {
                    // Reached by any TWhenStatus value that has no case above; the exception
                    // leaves the method before the & removal.
                    throw new Exception("Status do not exist in TSveCountrySpecific.GetStatusAsString");
                }
            }
            // ReplaceStr removes every &, not only the first, and a caption without one comes back
            // unchanged.
            if (!GetCaptionStr) Result = StrUtils.ReplaceStr(Result, "&", "");
            return Result;
        } // GetStatusAsString
        
        /// <summary>
        /// Decides whether a tree node belongs to any page group selected in ReportOptions.Pages by
        /// walking from TreeMd up through its owners. At each node it checks nine pairs of a
        /// page-group flag and a GUID from the tree built by TreeFactory. It stops with true at the
        /// first node whose GUID belongs to a selected group, and ends with false once the owner is
        /// null or not a TItemMd. Example: a "14A" workpaper fails at its own node and at the
        /// current-assets folder, then matches at the balance-sheet folder when pgPageGroup5 is
        /// set. TreeMd must not be null.
        /// </summary>
        public override bool IsFormInPageGroup(TItemMd TreeMd, TOwnReportOptions ReportOptions)
        {
            bool Result = default(bool);
            // The loop body runs at least once, so the node passed in is tested before any of its
            // owners.
            do {
                // Each term reads "flag not selected, or node id differs from that group's GUID".
                // The conjunction is true only when no selected group matches this node, and the
                // negation makes Result true on the first match. pgPageGroup5 accepts either the
                // balance-sheet or the income-statement GUID, and no term mentions pgPageGroup8.
                // With Pages empty every term is true at once, so Result stays false at every
                // level.
                Result = !(((ReportOptions.Pages & TReportIncludePageSet.pgPageGroup1) == 0 || TreeMd.Id != "{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}")
                    && ((ReportOptions.Pages & TReportIncludePageSet.pgPageGroup2) == 0 || TreeMd.Id != "{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}")
                    && ((ReportOptions.Pages & TReportIncludePageSet.pgPageGroup3) == 0 || TreeMd.Id != "{B76488B0-B456-4078-8C72-AB91D6C1C3D6}")
                    && ((ReportOptions.Pages & TReportIncludePageSet.pgPageGroup4) == 0 || TreeMd.Id != "{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}")
                    && ((ReportOptions.Pages & TReportIncludePageSet.pgPageGroup5pre) == 0 || TreeMd.Id != "{978FB9BC-9F78-4829-BFC1-62D2ECA26C89}")
                    && ((ReportOptions.Pages & TReportIncludePageSet.pgPageGroup5) == 0 || TreeMd.Id != "{B4224842-8B43-4D38-BEF1-70F556350083}" && TreeMd.Id != "{ABD6BF3C-418B-4213-84BB-05C48B28C8B9}")
                    && ((ReportOptions.Pages & TReportIncludePageSet.pgPageGroup6) == 0 || TreeMd.Id != "{FF09814C-C886-49AC-B435-A958D0913B31}")
                    && ((ReportOptions.Pages & TReportIncludePageSet.pgPageGroup7) == 0 || TreeMd.Id != "{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}")
                    && ((ReportOptions.Pages & TReportIncludePageSet.pgPageGroup9) == 0 || TreeMd.Id != "{9C59F5DC-1A90-4AAA-92BA-2C46CFD79EDC}"));
                // Stops at the first matching level; owners higher up are not examined.
                if (Result) {
                    break;
                }
                // An owner that is not a TItemMd ends the walk with this level's false result,
                // just as a null owner does.
                if (TreeMd.Owner != null && TreeMd.Owner is TItemMd) TreeMd = (TItemMd)(TreeMd.Owner); else TreeMd = null;
            } while (!(TreeMd == null));
            return Result;
        } // IsFormInPageGroup
        
        /// <summary>
        /// Every materiality value except mtMedium is used; only mtMedium returns false.
        /// </summary>
        public override bool UseMateriality(TMateriality Materiality)
        {
            return Materiality != TMateriality.mtMedium;
        } // UseMateriality
        
        /// <summary>
        /// The only-high-materiality option defaults to on, while
        /// SetOnlyRisksOnPostWithHighMaterialityIsVisible returns false for the same option.
        /// </summary>
        public override bool SetOnlyRisksOnPostWithHighMaterialityDefaultValue()
        {
            return true;
        } // SetOnlyRisksOnPostWithHighMaterialityDefaultValue
        
        public override bool SetOnlyRisksOnPostWithHighMaterialityIsVisible()
        {
            return false;
        } // SetOnlyRisksOnPostWithHighMaterialityIsVisible
        
        /// <summary>
        /// Delegates to TMvAuditReportSveModel with TMvAuditReportSveModel.ld.bsf and
        /// FAppStorageUnit and adds no logic of its own.
        /// </summary>
        public override string GetCurrentAuditReportGuid()
        {
            return TMvAuditReportSveModel.GetCurrentAuditReportGuid(TMvAuditReportSveModel.ld.bsf, FAppStorageUnit);
        } // GetCurrentAuditReportGuid
        
        /// <summary>
        /// Must equal the GUID of the audit-report data form added in CreateReportingData; the
        /// literal is written in both places.
        /// </summary>
        public override string GetAuditReportSettingsItemMdGuid()
        {
            return "{ADC6B2C5-2E49-4834-A0AB-95D39DB235C3}";
        } // GetAuditReportSettingsItemMdGuid
        
        /// <summary>
        /// Builds a caption from the company type stored in the audit-report model, not from Guid.
        /// Guid is returned only when the model exists but its company type converts to an empty
        /// string. When no model is found the result is the empty string, not Guid.
        /// </summary>
        public override string GetAuditReportCationFromGuid(string Guid)
        {
            string Result = default(string);
            
            TMvAuditReportSveModel tmp;
            TRbCompanyType CompanyTypeSve;
            
            Result = "";
            // The model is loaded for the year string from TCompData.MakeYearsStr(1) and the form
            // id from HardCodedFormId. The caption therefore comes from that stored report
            // whatever Guid was passed.
            tmp = TMvAuditReportSveModel.GetAuditReportModel(TMvAuditReportSveModel.ld.bsf, FAppStorageUnit, TCompData.MakeYearsStr(1), TMvAuditReportSveModel.ld.bsf.HardCodedFormId());
            if (tmp != null) {
                // GetCompanyType receives null as its first argument, and the loaded model
                // supplies the company type.
                CompanyTypeSve = TAuditReportSveFrame.GetCompanyType(null, tmp);
                Result = TMvAuditReportSveModel.CompanyTypeToStr(TMvAuditReportSveModel.ld.bsf, CompanyTypeSve);
                if (string.IsNullOrEmpty(Result)) Result = Guid;
            }
            return Result;
        } // GetAuditReportCationFromGuid
        
        /// <summary>
        /// A single fixed option value is returned, independent of storage.
        /// </summary>
        public override TDocumentationOptionSet DefaultDocumentationOption()
        {
            return TDocumentationOptionSet.doRisksAreSetOnAccountClaims;
        } // DefaultDocumentationOption
        
        /// <summary>
        /// Creates the basic-controls head and attaches it to ParentItemMd. When Insert is true it
        /// goes in front of the existing children through InsertModel(0, ...); otherwise it is
        /// added through AddModel. The attached node is returned so callers can add children under
        /// it, and CreatePlanningData hangs the import-control command there. Because the method is
        /// static, it can be called without an instance of this class.
        /// </summary>
        public static TItemMd AddAnalysisHeadItemMd(TItemMd ParentItemMd, [DefaultParameterValue(false)] bool Insert)
        {
            TItemMd Result = default(TItemMd);
            
            Result = SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvAnalysisHeadModel), "Analysis-head", "Grundläggande kontroller", 10746, "{4312D252-4D51-44F6-BCD7-4997B6986C88}", true, false, TItemType.itbLevel2, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull);
            // The explicit cast throws if the insert or add call returns something other than a
            // TItemMd.
            if (Insert) return (TItemMd)(ParentItemMd.InsertModel(0, Result, true)); else return (TItemMd)(ParentItemMd.AddModel(Result, true));
        } // AddAnalysisHeadItemMd
        
        /// <summary>
        /// Adds the import-control command under ParentItemMd. It has the same caption as the
        /// analysis head, and CreatePlanningData calls it on the node that AddAnalysisHeadItemMd
        /// returns.
        /// </summary>
        public static void AddImportControlToItemMd(TItemMd ParentItemMd)
        {
            ParentItemMd.AddModel(SetAmountOfDocumentation(new TCommandItemMd("ShowImportControlView", "Grundläggande kontroller", TItemType.itbLevel1, "{7F96102D-8FBB-473F-8370-63F629B93EC0}", false, false, false), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
        } // AddImportControlToItemMd
        
        /// <summary>
        /// Adds the planning multi-year graph head under ParentItemMd and four graph forms below
        /// it. Only the head is passed through SetAptaDocumentationDependent; the four graphs are
        /// tagged with the documentation amounts alone. Every node carries all three amounts.
        /// AddGraphsConclusionToItemMd and CreateAndGetGraphsConclusion build the same shape with
        /// -conclusion ids and different GUIDs.
        /// </summary>
        public static void AddGraphsToItemMd(TItemMd ParentItemMd)
        {
            TItemMd InnerItemMd = default(TItemMd);
            // The head goes through SetAmountOfDocumentation first, then
            // SetAptaDocumentationDependent, and only then AddModel, whose result is cast with as
            // to receive the graph forms.
            InnerItemMd = ParentItemMd.AddModel(SetAptaDocumentationDependent(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvDiagram_AnalysisHead_Model), "graph-head", "Flerårsdiagram", 1499, "{470771ED-C640-4FB8-A3CE-0DEFDF94D026}", true, false, TItemType.itbLevel2, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull)), true) as TItemMd;
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvDiagram_Analysis_Model), "graph1", "Resultaträkning rullande 12 månader", 1486, "{FF7E1F28-5AB3-44BB-A0E0-EACAD0E5FC0C}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvDiagram_Analysis_Model), "graph2", "Bruttovinst i procent rullande 12 månader", 1487, "{1C24E7D7-43D8-4634-9F1F-4B5F0E0F96AA}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvDiagram_Analysis_Model), "graph3", "Likviditet", 1488, "{7AFE6CCC-A1F2-42B8-AC1D-B4307DCBFB01}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvDiagram_Analysis_Model), "graph4", "Resultatuppföljning", 1489, "{F85D5605-2E95-47BF-82FE-ED53ACA6E600}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
        } // AddGraphsToItemMd
        
        /// <summary>
        /// Same layout as AddGraphsToItemMd, but with -conclusion ids and different GUIDs. The
        /// fourth caption also carries the extra words "rullande 12 månader" that the planning
        /// version lacks.
        /// </summary>
        public static void AddGraphsConclusionToItemMd(TItemMd ParentItemMd)
        {
            TItemMd InnerItemMd = default(TItemMd);
            InnerItemMd = ParentItemMd.AddModel(SetAptaDocumentationDependent(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvDiagram_AnalysisHead_Model), "graph-conclusion-head", "Flerårsdiagram", 1499, "{6115DF3C-361D-4757-8F3D-618AA9BA3209}", true, false, TItemType.itbLevel2, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull)), true) as TItemMd;
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvDiagram_Analysis_Model), "graph1-conclusion", "Resultaträkning rullande 12 månader", 1486, "{199A0586-C908-4856-957C-CABD65FBB25F}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvDiagram_Analysis_Model), "graph2-conclusion", "Bruttovinst i procent rullande 12 månader", 1487, "{EA38B791-BDA0-466B-96BD-2107810E512E}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvDiagram_Analysis_Model), "graph3-conclusion", "Likviditet", 1488, "{1456CEB4-EA0F-4E5D-B630-083786CC7B14}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            InnerItemMd.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvDiagram_Analysis_Model), "graph4-conclusion", "Resultatuppföljning rullande 12 månader", 1489, "{0580AE39-CAE4-43B6-95F3-1881D3869481}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
        } // AddGraphsConclusionToItemMd
        
        /// <summary>
        /// Returns a new detached graph head with the same ids, GUIDs and captions as the subtree
        /// that AddGraphsConclusionToItemMd attaches. The head is not passed through
        /// SetAptaDocumentationDependent and is not added to any parent, so the caller must attach
        /// it. Putting both this result and the subtree from AddGraphsConclusionToItemMd into one
        /// tree repeats the same GUIDs.
        /// </summary>
        public static TItemMd CreateAndGetGraphsConclusion()
        {
            TItemMd Result = default(TItemMd);
            
            Result = SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvDiagram_AnalysisHead_Model), "graph-conclusion-head", "Flerårsdiagram", 1499, "{6115DF3C-361D-4757-8F3D-618AA9BA3209}", true, false, TItemType.itbLevel2, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull);
            Result.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvDiagram_Analysis_Model), "graph1-conclusion", "Resultaträkning rullande 12 månader", 1486, "{199A0586-C908-4856-957C-CABD65FBB25F}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            Result.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvDiagram_Analysis_Model), "graph2-conclusion", "Bruttovinst i procent rullande 12 månader", 1487, "{EA38B791-BDA0-466B-96BD-2107810E512E}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            Result.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvDiagram_Analysis_Model), "graph3-conclusion", "Likviditet", 1488, "{1456CEB4-EA0F-4E5D-B630-083786CC7B14}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            Result.AddModel(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvDiagram_Analysis_Model), "graph4-conclusion", "Resultatuppföljning rullande 12 månader", 1489, "{0580AE39-CAE4-43B6-95F3-1881D3869481}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull), true);
            return Result;
        } // CreateAndGetGraphsConclusion
        
        /// <summary>
        /// Adds the APTA test form under ParentItemMd, passed through SetAptaDocumentationDependent
        /// like the graph heads. CreatePlanningData adds it to the routine-description head right
        /// after the analysis head.
        /// </summary>
        public static void AddAptaTestToItemMd(TItemMd ParentItemMd)
        {
            ParentItemMd.AddModel(SetAptaDocumentationDependent(SetAmountOfDocumentation(new TMvFormItemMd(nameof(TMvAptaTestModel), "apta-test", "Test av verifikat/konteringsmönster", 1485, "{4EBE44A8-E938-433C-9069-1461104F8648}", false, false, TItemType.itbLevel1, true, TVisible.visUnknown), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull)), true);
        } // AddAptaTestToItemMd
        
        /// <summary>
        /// Workpapers and audit steps allow the same two template types, and
        /// GetDefaultWpTemplateArchive reports ttISA, one of them.
        /// </summary>
        public override TTemplateTypes PossibleWpTemplateTypes()
        {
            return TTemplateTypes.ttARL_RS | TTemplateTypes.ttISA;
        } // PossibleWpTemplateTypes
        
        public override TTemplateTypes PossibleAuditStepTemplateTypes()
        {
            return TTemplateTypes.ttARL_RS | TTemplateTypes.ttISA;
        } // PossibleAuditStepTemplateTypes
        
        /// <summary>
        /// Always returns true with ttISA. The file name is appended directly to ProgramPath with
        /// no separator added, whereas GetDefaultAuditStepTemplateFileName adds one through
        /// IncludeTrailingBackslash.
        /// </summary>
        public override bool GetDefaultWpTemplateArchive(out string FilePath, out TTemplateType TemplateType)
        {
            bool Result = default(bool);
            TemplateType = TTemplateType.ttISA;
            FilePath = TMEPGlobal.GetInstance().ProgramPath + "WWSystem.004";
            Result = true;
            return Result;
        } // GetDefaultWpTemplateArchive
        
        /// <summary>
        /// Builds the path from the executable's folder. ExtractFilePath keeps the directory part,
        /// IncludeTrailingBackslash adds a backslash only if it is missing, and then the file name
        /// is appended. For an executable in C:\App the result is C:\App\StdAuditTemplateIsa.dat.
        /// </summary>
        public override string GetDefaultAuditStepTemplateFileName()
        {
            string Result = default(string);
            Result = SysUtils.IncludeTrailingBackslash(SysUtils.ExtractFilePath(Forms.Application.ExeName)) + "StdAuditTemplateIsa.dat";
            return Result;
        } // GetDefaultAuditStepTemplateFileName
        
        /// <summary>
        /// This override and the three SetNotVisible* overrides after it ignore both arguments and
        /// return false for every GUID and Documentation value.
        /// </summary>
        public override bool SetNotVisibleAccountantLess(string GUID, [DefaultParameterValue("")] string Documentation)
        {
            return false;
        } // SetNotVisibleAccountantLess
        
        public override bool SetNotVisibleForAuditorFull(string GUID, [DefaultParameterValue("")] string Documentation)
        {
            return false;
        } // SetNotVisibleForAuditorFull
        
        public override bool SetNotVisibleForAuditorLimited(string GUID, [DefaultParameterValue("")] string Documentation)
        {
            return false;
        } // SetNotVisibleForAuditorLimited
        
        public override bool SetNotVisibleForAuditorMinimal(string GUID, [DefaultParameterValue("")] string Documentation)
        {
            return false;
        } // SetNotVisibleForAuditorMinimal
        
        /// <summary>
        /// Three amounts. AmountOfDocumentationId answers indexes 0 to 2 in the order minimal,
        /// limited, full, matching the three flags that every SetAmountOfDocumentation call in this
        /// class combines.
        /// </summary>
        public override int AmountOfDocumentationCount()
        {
            return 3;
        } // AmountOfDocumentationCount
        
        /// <summary>
        /// Returns the language-independent id when LanguageIndependentText is true and the display
        /// caption otherwise; index 1, for example, gives "limited" or "Begränsad". An index
        /// outside 0..2 matches no case in either switch and returns null.
        /// </summary>
        public override string AmountOfDocumentationId(int I, bool LanguageIndependentText)
        {
            string Result = default(string);
            if (LanguageIndependentText) switch (I) {
                case 0:
                    {
                        Result = "minimal";
                        break;
                    }
                    
                case 1:
                    {
                        Result = "limited";
                        break;
                    }
                    
                case 2:
                    {
                        Result = "full";
                        break;
                    }
            } else switch (I) {
                case 0:
                    {
                        Result = "Minimal";
                        break;
                    }
                    
                case 1:
                    {
                        Result = "Begränsad";
                        break;
                    }
                    
                case 2:
                    {
                        Result = "Full";
                        break;
                    }
            }
            return Result;
        } // AmountOfDocumentationId
        
        public override int AmountOfDocumentationIdToIndex(string LanguageIndependentText)
        {
            // Only delegates to the base, so mapping the ids above back to indexes follows
            // whatever the base defines.
            return base.AmountOfDocumentationIdToIndex(LanguageIndependentText);
        } // AmountOfDocumentationIdToIndex
        
        /// <summary>
        /// One option when ShowAptaOption is true and none otherwise, so index 0 is the only index
        /// backed by this count.
        /// </summary>
        public override int AuditorDocumentationOptionCount()
        {
            if (ShowAptaOption()) return 1; else return 0;
        } // AuditorDocumentationOptionCount
        
        /// <summary>
        /// Index 0 yields doUseAptaDocumentation after ShowAptaOption is checked again, and throws
        /// if that check is now false. Any other index skips the check and returns the
        /// doUseAptaDocumentation value assigned first.
        /// </summary>
        public override TDocumentationOption AuditorDocumentationOption(int I)
        {
            TDocumentationOption Result = default(TDocumentationOption);
            Result = TDocumentationOption.doUseAptaDocumentation;
            if (I == 0) if (ShowAptaOption() && I == 0) Result = TDocumentationOption.doUseAptaDocumentation; else throw new Exception("Internal error: TSveCountrySpecific.FullDocumentationOption");
            return Result;
        } // AuditorDocumentationOption
        
        /// <summary>
        /// Returns true even when AuditorDocumentationOptionCount is 0.
        /// </summary>
        public override bool ShowAuditorDocumentationOptions()
        {
            return true;
        } // ShowAuditorDocumentationOptions
        
        /// <summary>
        /// Passes AppStorageUnit to the base constructor and does no setup of its own.
        /// ShowAptaOption and GetAccountInfo cast FAppStorageUnit to TAuditStorageUnit outside any
        /// try, so that cast throws if it holds another type.
        /// </summary>
        public TSveCountrySpecific(TBaseAppStorageUnit AppStorageUnit) : base(AppStorageUnit)
        {
        }
    }
}
