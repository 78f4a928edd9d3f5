/*
 * Builds the navigation tree for this country-specific variant and supplies its audit-status
 * buttons and status abbreviations. TreeFactory creates a root "data" node, adds a
 * primary-information node and an audit node, and gives each stage node to one of the Create*Data
 * overrides. Those overrides hang section heads, form items, command items and work-paper items
 * beneath the node through chained AddModel calls, keeping the returned node as the parent of what
 * follows. Each node constructor receives its own braced GUID string literal, and many nodes pass
 * through SetSmallDocumentation before being added. The status part pairs GetNumberOfStatusButtons
 * with the six cases of GetStatusButtonProperties, and GetStatusAsString maps each handled
 * TWhenStatus to a short text.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using AuditBasicUnit;
using BaseAppStorageUnit;
using CountrySpecificBaseUnit;
using MvAssessmentUnit;
using MvAssignmentEntryUnit;
using MvClosingAuditCheckListUnit;
using MvCompanyDescriptionUnit;
using MvDescriptionListUnit;
using MvDocumentationGuideUnit;
using MvErrorNotationSummaryDocumentUnit;
using MvEvaluationOfAchievedAuditCheckListUnit;
using MvFundamentalDataUnit;
using MvIncommingBalanceUnit;
using MvKeyRatioSummaryReviewUnit;
using MvModelUnit;
using MvNavigationTreeUnit;
using MvPlanningUnit;
using MvReviewAccountsUnit;
using MvRoutineDescriptionUnit;
using MvSummaryReviewUnit;
using NavigationViewTypesUnit;
using ReTypes;
namespace CountrySpecificEnuUnit
{
  [Borland.Delphi.TUnitName("CountrySpecificEnuUnit")]
  public partial class TEnuCountrySpecific
    : CountrySpecificBaseUnit.TBaseCountrySpecific
  {
    /// <summary>
    /// Declares no state of its own: the storage unit goes straight to the base constructor. None
    /// of the methods below reads a field declared in this class, so a tree can be requested any
    /// time after construction.
    /// </summary>
    public TEnuCountrySpecific(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
      : base(AppStorageUnit)
    {
    }

    protected internal override string GetLocalLanguage()
    {
      // Returns a fixed code that depends on neither the storage unit nor any earlier call, so
      // every instance of this class gives the same answer.
      return "enu";
    }

    /// <summary>
    /// Fills the primary-information node handed in by TreeFactory. Everything goes below one
    /// "Basic facts" group rather than directly below TreeItem, so the stage node ends up with a
    /// single child and that group gets five entries: three forms and two command items.
    /// </summary>
    public override void CreateFundamentalData(MvNavigationTreeUnit.TItemMd TreeItem)
    {
      MvNavigationTreeUnit.TItemMd InfoDataItem;
      // The group head uses the TItemMd overload that takes a caption, a GUID literal, three flags
      // and a visibility value. It is the one node in this method not wrapped in
      // SetSmallDocumentation; its SmallDocumentation property is set to true straight after it is
      // added instead. The explicit cast throws InvalidCastException if AddModel returns an object
      // that is not a TItemMd.
      InfoDataItem = (MvNavigationTreeUnit.TItemMd)TreeItem.AddModel(new MvNavigationTreeUnit.TItemMd("Basic facts", "{0DCC9C22-BDC8-414E-A0D3-A23A77A092BC}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true);
      InfoDataItem.SmallDocumentation = true;
      // Form entries name their model through TMd.ClassName(typeof(...)), so renaming a model
      // class keeps this call compiling. The guide is the only form in this group passing true as
      // the second flag after the GUID; the other two forms pass false there.
      InfoDataItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvDocumentationGuideModel)),
        "Guide to documentation",
        1313,
        "{7BA7A806-CAA3-4E16-9E40-122893B74339}", false, true, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      // Company information passes -1 as its number, the only form in this group to do so. The
      // guide passes a positive number, and the team-members form uses a different overload.
      InfoDataItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvFundamentalDataModel)),
        "Company information",
        -1,
        "{EA5FACBE-1D72-43FF-819C-D160BD1467E6}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      // This form uses the overload with two integers (0 and 962) before the GUID, unlike the two
      // forms above, which pass one. The argument count alone selects the overload, so dropping
      // the 0 would quietly pick the single-integer constructor used above.
      InfoDataItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvAssignmentEntryModel)),
        "Team members",
        0,
        962,
        "{1C502C59-9E13-4772-B21E-6ABC3D5642B6}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      // A command item carries an action-name string where form items carry a class name. No type
      // is referenced, so the compiler cannot check that "ShowAccountBalanceView" matches
      // anything, and a misspelt name is not caught at build time. Command items take three flags
      // after the GUID and no visibility value.
      InfoDataItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TCommandItemMd(
        "ShowAccountBalanceView",
        "Accounts balance",
        MvNavigationTreeUnit.TItemType.tmNothing,
        "{0BE86A1B-AD4C-484B-8367-87D37CB92DD9}", false, false, false), true), true);
      // Built the same way as the command item above, with the row-manager command name and its
      // own GUID.
      InfoDataItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TCommandItemMd(
        "ShowAccountRowManagerView",
        "Accountsections",
        MvNavigationTreeUnit.TItemType.tmNothing,
        "{C49DA2CE-2719-4155-B19A-8022D9DB08DA}", false, false, false), true), true);
    }

    /// <summary>
    /// Builds the planning stage. A planning group receives an independence head with seven threat
    /// forms beneath it, then three more forms. After that, three head sections are added straight
    /// to TreeItem, each with its own children, followed by a combined risk-assessment form at the
    /// same level. Several local variables are reused as parents, so the node a call attaches to is
    /// whatever the variable was last assigned.
    /// </summary>
    public override void CreatePlanningData(MvNavigationTreeUnit.TItemMd TreeItem)
    {
      MvNavigationTreeUnit.TItemMd PlanningDataItem;
      MvNavigationTreeUnit.TItemMd IndependenceItem;
      // Unlike the other captions in this method, the planning group's caption is not a literal
      // but comes from TAuditBasic.GetMsgText(1314). Its text therefore depends on what that call
      // returns when the tree is built. The result is cast to TItemMd and kept so the following
      // forms attach under this group.
      PlanningDataItem = (MvNavigationTreeUnit.TItemMd
        )TreeItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        TAuditBasic.GetMsgText(1314),
        "{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // The independence head is a form item of kind tmHead. It is kept in IndependenceItem so the
      // seven threat forms that follow attach to it rather than to the planning group.
      IndependenceItem = (MvNavigationTreeUnit.TItemMd
        )PlanningDataItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TAI_SummaryJudgement)),
        "Assessment of independence",
        0,
        990,
        "{BC1CB0A8-9176-4381-8D65-E533C2D0F3BC}", true, false, MvNavigationTreeUnit.TItemType.tmHead, true), true), true);
      // The threat forms are added without SetSmallDocumentation. Each uses the two-integer
      // overload with 0 first and an entry-specific second value, and all pass tmNothing and true
      // like ordinary leaf forms.
      IndependenceItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TAI_VestedInterest)),
        "Scope of engagement",
        0,
        984,
        "{DADC948E-CDBA-4142-8903-342453491C11}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true);
      IndependenceItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TAI_InternalScrutiny)),
        "Self-review threat",
        0,
        985,
        "{07F6A8D0-A085-490C-8D78-7D408953E09B}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true);
      IndependenceItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TAI_PartnerStanding)),
        "Advocacy threat",
        0,
        986,
        "{D8AD59B1-4984-4907-97F1-9931B8ABB7DB}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true);
      IndependenceItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TAI_Friendship)),
        "Familiarity threat",
        0,
        987,
        "{B70BD2F5-F0AB-4A08-9F6E-109C61FA56A8}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true);
      IndependenceItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TAI_Fright)),
        "Intimidation threat",
        0,
        988,
        "{10FA2B41-5561-4DDC-8CFE-FBC4696B9924}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true);
      // Its second number, 1357, falls outside the 984–989 range used by its siblings. Each value
      // is passed through unchanged, and nothing here relies on the numbers being consecutive or
      // ordered.
      IndependenceItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TAI_SelfInterest)),
        "Self-interest threat",
        0,
        1357,
        "{261F6821-9B99-40D9-9982-29FAD40D3F5C}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true);
      IndependenceItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TAI_Other)),
        "Other matters",
        0,
        989,
        "{C5B2F9B1-0BF5-42B5-8C7E-55008844C950}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true);
      // The engagement-letter, engagement-evaluation and significant-events forms go under the
      // planning group after the independence head. All three use the single-integer overload and
      // are wrapped in SetSmallDocumentation. CompanyDescriptionItem is taken over by the next
      // head section.
      MvNavigationTreeUnit.TItemMd CompanyDescriptionItem =
        (MvNavigationTreeUnit.TItemMd)PlanningDataItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvRelationLetterModel)),
        "Engagement letter",
        1353,
        "{84B17F1E-6D0A-4957-BECA-D8B5918C9F29}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      MvNavigationTreeUnit.TItemMd EngagementEvaluationItem;
      EngagementEvaluationItem = (MvNavigationTreeUnit.TItemMd
        )PlanningDataItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvEngagementLetterModel)),
        "Engagement evaluation",
        1354,
        "{CF8BFC09-0844-4994-BEE4-6962B0746F80}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      EngagementEvaluationItem = (MvNavigationTreeUnit.TItemMd
        )PlanningDataItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvEventsAndObservationsPlanning2Model)),
        "Significant events",
        1351,
        "{96DB7CD1-B733-4A5C-A12A-F240C2ABB34A}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      // From here CompanyDescriptionItem refers to the business-description head. This head is
      // added straight under TreeItem, so it is a sibling of the planning group rather than its
      // child, and the following entries attach to it.
      CompanyDescriptionItem = (MvNavigationTreeUnit.TItemMd
        )TreeItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TSummaryCompanyDescriptionModel)),
        "Description of the business/summary",
        1018,
        "{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}", true, false, MvNavigationTreeUnit.TItemType.tmHead, true), true), true);
      // Uses the overload with a key string ("business") between the class name and the caption,
      // plus a trailing TVisible value. Several entries below share TPlainCompanyDescriptionModel
      // and differ only in key, caption, number and GUID, so the key is what separates those
      // same-class forms.
      CompanyDescriptionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TBusinessDescriptionModel)),
        "business",
        "Activities and business operations",
        914,
        "{0FB35BC5-4C43-4266-8D42-7551D61B7961}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // Added without SetSmallDocumentation, while the entries on either side are wrapped. Under
      // this head wrapped and unwrapped entries are interleaved, so the choice is made entry by
      // entry.
      CompanyDescriptionItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TOwnerManagementDescriptionModel)),
        "owner-and-management",
        "Stakeholders interests and general conditions",
        915,
        "{E1AE7843-CE7F-43B1-B47E-A0FF4DA0B26F}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true);
      // Ratios uses the shorter overload with no key and no TVisible argument. So do the
      // accounting-principles, IT-systems and materiality entries and the two evaluation entries
      // that close this head.
      CompanyDescriptionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvKeyRatioModel)),
        "Ratios",
        1165,
        "{28E899DD-7883-40D9-BA88-32A768CEE3C3}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      // First of eleven entries sharing TPlainCompanyDescriptionModel. Each passes a distinct key
      // ("historical-development", "financial-situation" and so on), so a new entry of this class
      // needs a key not already used under this head.
      CompanyDescriptionItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TPlainCompanyDescriptionModel)),
        "historical-development",
        "Historic/financial development",
        916,
        "{04E23631-CF28-4328-890C-38ECE9D30CA4}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true);
      CompanyDescriptionItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TPlainCompanyDescriptionModel)),
        "financial-situation",
        "Financial situation",
        952,
        "{25346112-F9EC-482B-B59F-C930E9C354E4}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true);
      CompanyDescriptionItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TPlainCompanyDescriptionModel)),
        "long-term-planning",
        "Long-term plans",
        917,
        "{E6869588-7EA3-4416-97E8-48ED8387A099}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true);
      // Market conditions is one of only two TPlainCompanyDescriptionModel entries wrapped in
      // SetSmallDocumentation; the financial-control entry further down is the other.
      CompanyDescriptionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TPlainCompanyDescriptionModel)),
        "business-situation",
        "Market conditions and critical success factors",
        918,
        "{EC73C668-2649-45E2-8843-CB82CF6DF507}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      CompanyDescriptionItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TPlainCompanyDescriptionModel)),
        "organization",
        "Organization",
        919,
        "{F3C7C091-140A-4D95-8B42-644F3223C220}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true);
      CompanyDescriptionItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TPlainCompanyDescriptionModel)),
        "personnel",
        "Personnel situation",
        920,
        "{5ADCA2FA-D9D3-4E04-A1D9-9F2DDF06FDB8}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true);
      CompanyDescriptionItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TPlainCompanyDescriptionModel)),
        "customers-and-sales",
        "Customers and sales",
        921,
        "{E7F93E40-5F3A-48F9-AF17-6E64E0A85DC9}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true);
      CompanyDescriptionItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TPlainCompanyDescriptionModel)),
        "contractor-and-purchasing",
        "Suppliers and purchases",
        922,
        "{4185EC06-4AEC-4B73-AD0F-5A582E73ECBA}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true);
      CompanyDescriptionItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TPlainCompanyDescriptionModel)),
        "production-services",
        "Products/production/services",
        951,
        "{81956062-7436-4F4B-8B5E-0ADF811FB5A5}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true);
      CompanyDescriptionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TPlainCompanyDescriptionModel)),
        "financial-control",
        "Accountancy and financial management",
        953,
        "{5675914F-85C4-41E3-98EA-C8CD2D551242}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // This entry and the next few each name their own model class instead of the shared plain
      // model, so they use the keyless overload and have no TVisible argument.
      CompanyDescriptionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TBookkeepingPrinciplesCompanyDescriptionModel)),
        "Accounting principles and other matters",
        911,
        "{E7D3D0EE-29C1-4F19-BF0B-0D88F78507D2}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      CompanyDescriptionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TInformationSystemCompanyDescriptionModel)),
        "IT systems",
        954,
        "{87A46439-2DE1-4F76-A7DD-438A9B53A601}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      CompanyDescriptionItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TPlainCompanyDescriptionModel)),
        "other",
        "Other knowledge about the company",
        955,
        "{7B18ABB3-4B8F-4DAB-9D04-852F23D11318}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true);
      CompanyDescriptionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvMaterialityNumberModel)),
        "Materiality and tolerable error",
        1168,
        "{0FE2733A-CE54-40C3-964C-3049C5222EE2}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      CompanyDescriptionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TItEnvironmentCompanyDescriptionModel)),
        "Evaluating internal control on a company level",
        1321,
        "{FA24AD49-1F97-4E86-A67C-C3BA173EB432}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      // Last child of the business-description head; the next block starts a new head directly
      // under TreeItem.
      CompanyDescriptionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TInregularityAndErrorsCompanyDescriptionModel)),
        "Evaluating the risk of fraud",
        1315,
        "{0B0012CD-7AA0-4229-BE89-C504D4CC6105}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      // The routine-description head is the second head added directly to TreeItem. It uses the
      // keyed overload with "head" as its key; the closing-audit, financial-statement review and
      // tax-report review heads later use that same key, so among those heads only the class name
      // and GUID differ.
      MvNavigationTreeUnit.TItemMd GeneralRoutineDescriptionItem;
      GeneralRoutineDescriptionItem = (MvNavigationTreeUnit.TItemMd
        )TreeItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvRoutineDescriptionHeadModel)),
        "head",
        "Description of flows of transactions with \"what could go wrongs\"",
        1355,
        "{B76488B0-B456-4078-8C72-AB91D6C1C3D6}", true, false, MvNavigationTreeUnit.TItemType.tmHead, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // Every routine entry below except the last shares TMvRoutineDescription_Model and is told
      // apart by an upper-case key such as "PURCHASE" or "SALE". The caption is the string after
      // the key.
      GeneralRoutineDescriptionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvRoutineDescription_Model)),
        "PURCHASE",
        "Purchases",
        964,
        "{B6D95957-1371-4A6E-8EF5-833ADCE33FC9}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      GeneralRoutineDescriptionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvRoutineDescription_Model)),
        "SALE",
        "Sales",
        965,
        "{ACE7BD0C-A098-43BF-AAD9-453706349263}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      GeneralRoutineDescriptionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvRoutineDescription_Model)),
        "SALARY",
        "Payroll",
        966,
        "{BBFC27C6-7C3E-4AD0-A122-E31A8F46E19B}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // STOCK and the OTHER entry further down are the only routine entries added without
      // SetSmallDocumentation.
      GeneralRoutineDescriptionItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvRoutineDescription_Model)),
        "STOCK",
        "Inventory",
        1110,
        "{72A5C5C8-4D98-461C-8309-68E74E373FC5}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true);
      GeneralRoutineDescriptionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvRoutineDescription_Model)),
        "PAYMENT",
        "Cash and bank accounts",
        967,
        "{137232C8-A4FF-431A-81B1-7A25F56015E2}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      GeneralRoutineDescriptionItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvRoutineDescription_Model)),
        "OTHER",
        "Other processes",
        968,
        "{C6AA6E19-E639-490D-B8A4-B64568FAFE9C}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true);
      // ACCOUNTING and IT-PROCESS pass true as the first flag after the GUID, as the head of this
      // group does. The other routine entries pass false there.
      GeneralRoutineDescriptionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvRoutineDescription_Model)),
        "ACCOUNTING",
        "Financial statement close process",
        963,
        "{97588A67-7A27-4482-BC74-EEBDE72066C9}", true, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      GeneralRoutineDescriptionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvRoutineDescription_Model)),
        "IT-PROCESS",
        "General IT controls",
        1316,
        "{B06352EC-82C4-46BB-B079-2904C5A9C494}", true, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // The summary entry closing this group uses its own model class,
      // TMvRoutineDescriptionConsiderModel, with key "consider" instead of the shared routine
      // model, and it still takes the keyed overload with a TVisible value.
      GeneralRoutineDescriptionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvRoutineDescriptionConsiderModel)),
        "consider",
        "Summary of internal control on transaction classes",
        1317,
        "{DB819544-6EE1-436F-8359-43BC68E394BB}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      MvNavigationTreeUnit.TItemMd PlanningSummaryItem;
      // The audit-strategy head is the third head under TreeItem. Its six children follow and use
      // the keyless overload without a TVisible value.
      PlanningSummaryItem = (MvNavigationTreeUnit.TItemMd

        )TreeItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvSummaryPlanningModel)),
        "Audit strategy/summary (ASM)",
        1173,
        "{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}", true, false, MvNavigationTreeUnit.TItemType.tmHead, true), true), true);
      PlanningSummaryItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvRiskAnalysisPlanningModel)),
        "Risk analysis",
        1363,
        "{2DC44B55-22F2-4E1D-9307-BB15F373FAA9}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      PlanningSummaryItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvEventsAndObservationsPlanningModel)),
        "Issues from prior year audits",
        1169,
        "{1F8D8DDC-75CA-486B-A282-29B9365AAD6F}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      // Other qualitative considerations and the instructions entry below are added without
      // SetSmallDocumentation; the other four children of this head are wrapped.
      PlanningSummaryItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvEvalEmphasisAndMethodPlanningModel)),
        "Other qualitative considerations",
        1171,
        "{9DA805FB-29A8-47E2-83C7-5B894F5D75E8}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true);
      PlanningSummaryItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvBudgetPlanningModel)),
        "Audit budget",
        1172,
        "{BACDD4CF-6423-47AA-BC33-7DA8F431D501}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      PlanningSummaryItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvInstructionsPlanningModel)),
        "Instructions to/from other auditors",
        1318,
        "{B0DA4CEF-39B3-461C-9EF4-00C3BE63ECEA}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true);
      // Last child of the strategy head. PlanningSummaryItem is reassigned on the next statement,
      // so anything added after that lands elsewhere.
      PlanningSummaryItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvSelectionPlanningModel)),
        "Sampling tests and methods",
        1361,
        "{52DACA35-8497-4F36-9C97-FAACC9A08946}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      // The combined risk-assessment form is added straight under TreeItem after the strategy
      // head, not as its child. It passes true as the first flag but uses tmNothing rather than
      // tmHead as its item type, and no children are added to it in this method.
      PlanningSummaryItem = (MvNavigationTreeUnit.TItemMd

        )TreeItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvEvalOfMaterialityAndRiskPlanningModel)),
        "Combined risk assessment",
        1170,
        "{19F99288-442A-4C57-B34A-FA73E494E9FF}", true, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
    }

    /// <summary>
    /// Builds the execution stage. An opening-balance form comes first, then a balance-sheet group
    /// and an income-statement group, each split into sub-groups of work-paper items. After those
    /// come the closing-audit checklist head, the financial-statement review head and the
    /// tax-report review head, each with its forms. IBItem and BSItem are reused: after the opening
    /// balance, IBItem holds the current statement group and BSItem its current sub-group, and each
    /// reassignment moves later AddModel calls under the new parent.
    /// </summary>
    public override void CreateExameningData(MvNavigationTreeUnit.TItemMd TreeItem)
    {
      // The opening-balance form stays a leaf, since IBItem is reassigned to the balance-sheet
      // group before anything is added through it. It is the only form item in this method passing
      // true as the second flag after the GUID.
      MvNavigationTreeUnit.TItemMd IBItem = (MvNavigationTreeUnit.TItemMd
        )TreeItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvIncommingBalanceModel)),
        "Incomming balance",
        "Opening balance",
        1345,
        "{978FB9BC-9F78-4829-BFC1-62D2ECA26C89}", false, true, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // The balance-sheet group is a plain TItemMd with no model class. Its sub-groups are plain
      // TItemMd nodes too, and the work papers hang from those.
      IBItem = (MvNavigationTreeUnit.TItemMd
        )TreeItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Balance sheet",
        "{B4224842-8B43-4D38-BEF1-70F556350083}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      MvNavigationTreeUnit.TItemMd BSItem;
      // BSItem now points at the fixed-assets sub-group, so the work papers below attach there
      // until BSItem is reassigned.
      BSItem = (MvNavigationTreeUnit.TItemMd
        )IBItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Fixed assets",
        "{6C4973A8-ADAE-4FD8-964C-B96B674229D6}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // Work-paper items take a code string ("10", "11", "12A" and so on) where form items take a
      // class name. Every balance-sheet work paper passes TMvWorkPaperKind.wpkNothing and -1; the
      // income-statement ones further down pass wpkTransaction with the same -1.
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "10",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{12E4A12E-2CDE-4246-BBD9-419040365A55}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "11",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{5CB79374-9804-43BA-909F-BAE8E87384E9}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "12A",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{1D7D85D3-0C32-4A07-AC08-A56223B8DF5F}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "12B",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{552BA0C1-C512-4E93-B89C-D26A14641CA2}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "13A",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{03FA4367-BA01-410C-B166-407BDFBC821F}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "13B",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{47BBF228-B319-4014-9248-A97E3FE09D44}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "13C",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{7B1E14DA-3B34-4122-87D6-982CEB1192DE}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "13D",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{A2043F28-2415-45ED-9865-8E9BF0DDE70B}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "13E",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{E9BEDE64-60D7-4E3D-A451-E5AFC6897F29}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      // Reassigning BSItem moves the following work papers under the current-assets sub-group. The
      // fixed-assets sub-group keeps the nine items already added to it.
      BSItem = (MvNavigationTreeUnit.TItemMd
        )IBItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Current assets",
        "{223FF28C-5252-4CD7-9782-9C0AF659AABE}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "14A",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{246CA1CB-4489-46C0-B9C5-7603E886D2CA}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "14B",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{67BA9988-ECD7-4243-9291-412A5E962911}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "15",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{AD6C0C15-99DF-4B5E-8C97-07123C0A04ED}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "16",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{DEA34D82-12D4-434A-BE24-5493A72125BC}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "17",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{B09B0F24-2326-429B-9427-91709B628458}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "18A",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{BBEBBCD6-6F29-493D-9C9A-46BC2E61DDE6}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "18B",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{CE2943EE-FDB4-43CE-90CA-65EFAE92FD51}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "19",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{ED434CF7-BDF3-4217-B351-24160D7520A1}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      // Equity holds a single work paper, code "20".
      BSItem = (MvNavigationTreeUnit.TItemMd
        )IBItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Equity",
        "{C126C858-9CBC-44BA-98CD-2C38B6083881}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "20",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{1A5D3171-63F4-49E9-AFF7-26AF07C77A62}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      // Long-term liabilities collects codes "22A" to "23B", five work papers in all.
      BSItem = (MvNavigationTreeUnit.TItemMd
        )IBItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Long-term liabilities",
        "{DB2F22B6-700F-4DEB-B2CC-ECB75FA7CF65}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "22A",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{AD2CDF81-EDDF-4AF5-BDAB-4B05658BCFFA}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "22B",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{D53F2B3B-ABE8-49A3-B609-28D0727ABCE9}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "22C",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{CD285415-41EF-4BF5-BC08-9E1068FC44BF}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "23A",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{D9D72A2B-AF30-4471-BE28-A2A75301AECF}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "23B",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{5E583837-BA57-4037-9D31-A1536B46881A}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      // Short-term debt collects the remaining balance-sheet codes, "24A" through "29". Codes are
      // plain strings, so their placement comes only from the order of these calls.
      BSItem = (MvNavigationTreeUnit.TItemMd
        )IBItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Short-term debt",
        "{4704DFF7-6B71-402F-939B-75BAA886EF20}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "24A",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{46886196-51CA-4715-A38E-1B9C7F22E544}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "24B",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{878AE809-76EF-4D02-B66D-F80E07622EB5}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "24C",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{B11641A3-40CC-4860-9D6B-2A13A4E89576}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "25A",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{8AEB2DFD-3328-4C73-85FD-AF7582A0D583}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "25B",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{508D1126-6B67-4BFE-9A4D-534564407E26}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "27A",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{F99DB9EA-ECE9-451F-AD89-9EF0FEA20062}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "27B",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{37D93B61-A1B0-4957-B7A4-24DC3439F942}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "28",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{4D76B59E-9C56-458C-AAF9-15FA13C19555}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "29",
        TMvWorkPaperKind.wpkNothing,
        -1,
        "{A8CE38F5-C3BE-4C4A-9CE0-08D685B3E4DC}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      // IBItem moves to the income-statement group, added under TreeItem as a sibling of the
      // balance sheet. The sub-groups built next attach to it.
      IBItem = (MvNavigationTreeUnit.TItemMd
        )TreeItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Income statement",
        "{ABD6BF3C-418B-4213-84BB-05C48B28C8B9}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // Operating income is the only statement sub-group passing true as its third flag; every
      // other group and sub-group in this method passes false there.
      BSItem = (MvNavigationTreeUnit.TItemMd
        )IBItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Operating income",
        "{AA975B9A-618A-4DCE-A5CF-4C8A8A906E24}", true, false, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // From here on every work paper is of kind wpkTransaction, still with -1 as its number.
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "30A",
        TMvWorkPaperKind.wpkTransaction,
        -1,
        "{8EECD8D1-0209-4AFC-9B0B-3AE4A0CE145F}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "30B",
        TMvWorkPaperKind.wpkTransaction,
        -1,
        "{6F0B40EF-70D3-4FD7-99B9-F4890EDA3186}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem = (MvNavigationTreeUnit.TItemMd
        )IBItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Operating expenses",
        "{B74138B6-E157-4D2F-BEB5-39DE2B306B02}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "40A",
        TMvWorkPaperKind.wpkTransaction,
        -1,
        "{C0D2DCF2-31BE-40DB-A689-B3A55E5CC4D9}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "40B",
        TMvWorkPaperKind.wpkTransaction,
        -1,
        "{259282E2-F72C-4EA2-A53B-E194FB8D5859}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "50",
        TMvWorkPaperKind.wpkTransaction,
        -1,
        "{BF5D1892-7CDC-403D-825E-28300A862264}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "60A",
        TMvWorkPaperKind.wpkTransaction,
        -1,
        "{C47F10A8-0BAC-4069-9727-D35B6F04EE14}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "70A",
        TMvWorkPaperKind.wpkTransaction,
        -1,
        "{87CE269B-C757-436F-848B-01B7E00EBA9B}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "70B",
        TMvWorkPaperKind.wpkTransaction,
        -1,
        "{B7E9D8E4-2ED2-4F0D-9FEF-8F71FCD08694}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      // Financial items, tax, extraordinary items and profit for the year each get one sub-group
      // with their own codes ("80", "81", "82A"/"82B", "90").
      BSItem = (MvNavigationTreeUnit.TItemMd
        )IBItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Financial items",
        "{FC40B930-B775-47FB-9FEE-0923E8CA54A4}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "80",
        TMvWorkPaperKind.wpkTransaction,
        -1,
        "{1072ACFA-D85E-4E3E-8677-E738B2D71FF9}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem = (MvNavigationTreeUnit.TItemMd
        )IBItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Tax on ordinary result",
        "{A51C6D89-81BD-4483-9298-046994B1C179}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "81",
        TMvWorkPaperKind.wpkTransaction,
        -1,
        "{E0F61766-FBCD-47FD-9E29-C1C0ED62BAE1}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem = (MvNavigationTreeUnit.TItemMd
        )IBItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Extraordinary items",
        "{5FB87ED9-9CAB-4821-8950-F7888D3F4673}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "82A",
        TMvWorkPaperKind.wpkTransaction,
        -1,
        "{165EDC02-B3D5-4E11-8BFB-869A803FD17D}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "82B",
        TMvWorkPaperKind.wpkTransaction,
        -1,
        "{EF70A4F0-DE8F-475E-AE00-A3F4048CD034}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      BSItem = (MvNavigationTreeUnit.TItemMd
        )IBItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Profit for the year",
        "{9E5CBFCD-9E8E-49C6-B2F6-EF3EC582EFD9}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      BSItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TWorkpaperItemMd(
        "90",
        TMvWorkPaperKind.wpkTransaction,
        -1,
        "{2A4437ED-B290-4CBD-876E-0582764ED540}", false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      // The closing-audit head, keyed "head", is the next child of TreeItem after the income
      // statement. Its checklist children follow.
      MvNavigationTreeUnit.TItemMd ClosingAuditItem;
      ClosingAuditItem = (MvNavigationTreeUnit.TItemMd
        )TreeItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvClosingAuditHeadModel)),
        "head",
        "Program for general audit procedures",
        1342,
        "{FF09814C-C886-49AC-B435-A958D0913B31}", true, false, MvNavigationTreeUnit.TItemType.tmHead, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // Checklist entries pass 0 as their number, false as the last boolean and
      // TVisible.tvNextPos, while the head above passes true and tvNothing in those places.
      ClosingAuditItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvBookkeepingCACheckListModel)),
        "bookkeeping-act",
        "Bookkeeping rules",
        0,
        "{912A25E8-B91A-4784-8914-42F53011C27B}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, false, MvNavigationTreeUnit.TVisible.tvNextPos), true), true);
      ClosingAuditItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvMoneyCACheckListModel)),
        "money-laundering",
        "The \"money laundering\" regulation",
        0,
        "{5CD1BE06-040C-4383-8DAD-689450CB8ABB}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, false, MvNavigationTreeUnit.TVisible.tvNextPos), true), true);
      ClosingAuditItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvEvaluationCACheckListModel)),
        "evaluation-of-irregularity-and-errors",
        "Assessment of fraud and errors",
        0,
        "{A8BEE98D-3BFF-4F21-853E-502086E591C3}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, false, MvNavigationTreeUnit.TVisible.tvNextPos), true), true);
      // TMvEvaluationCACheckListModel appears twice in this group, for the fraud-and-errors entry
      // above and this communication entry. Only the key, caption and GUID separate them.
      ClosingAuditItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvEvaluationCACheckListModel)),
        "communication",
        "Communication of audit matters",
        0,
        "{C89FD493-DCD3-4AD4-AA45-E3B49B42ED6A}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, false, MvNavigationTreeUnit.TVisible.tvNextPos), true), true);
      ClosingAuditItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvRelatedCACheckListModel)),
        "related-party",
        "Related parties",
        0,
        "{4D3D1AEB-FFE6-4B0B-BDDE-0783E4ED8504}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, false, MvNavigationTreeUnit.TVisible.tvNextPos), true), true);
      // Service organizations uses the two-integer overload (0, 0) and, like the entry after it,
      // is added without SetSmallDocumentation.
      ClosingAuditItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvServiceCACheckListModel)),
        "service-organization",
        "Service organizations",
        0,
        0,
        "{27E11E41-4685-43A2-9F18-421870EE882B}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, false, MvNavigationTreeUnit.TVisible.tvNextPos), true);
      ClosingAuditItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvUsingCACheckListModel)),
        "using-other-experts-work",
        "The work of related auditors and other auditors",
        0,
        "{2AEF1150-8E0B-43DE-BA53-7E99141242DD}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, false, MvNavigationTreeUnit.TVisible.tvNextPos), true);
      ClosingAuditItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvEventCACheckListModel)),
        "event-after-the-balance-sheet-date",
        "Subsequent events",
        0,
        "{597CFCA2-3C8C-469B-BE24-29CC16952328}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, false, MvNavigationTreeUnit.TVisible.tvNextPos), true), true);
      ClosingAuditItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvGoingCACheckListModel)),
        "going-on-concern",
        "Going concern",
        0,
        "{439CFDA2-BE9B-4734-BBC3-C550FAC88A70}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, false, MvNavigationTreeUnit.TVisible.tvNextPos), true), true);
      // Last checklist entry of this head; the following block adds a new head to TreeItem.
      ClosingAuditItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvStatementCACheckListModel)),
        "written-statement-from-the-board-of-directors",
        "Management representations",
        0,
        "{EAF239D4-173E-45AC-8F05-166FBA40150E}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, false, MvNavigationTreeUnit.TVisible.tvNextPos), true), true);
      MvNavigationTreeUnit.TItemMd AssessorItem;
      // The financial-statement review head passes 0 and 0 where most heads pass a single number,
      // and all five of its children use the same two-integer form.
      AssessorItem = (MvNavigationTreeUnit.TItemMd
        )TreeItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvAssessmentHeadModel)),
        "head",
        "Review of the financial statements",
        0,
        0,
        "{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}", true, false, MvNavigationTreeUnit.TItemType.tmHead, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      AssessorItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvAssessMModel)),
        "assesm",
        "The board of directors report",
        0,
        0,
        "{396D5E57-5C0B-47BD-9D4B-664CCFF2A38B}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      AssessorItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvAccountingNoteModel)),
        "accounting-note",
        "The financial statements",
        0,
        0,
        "{2D32F5B1-1201-499E-853C-95AA837362C5}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      AssessorItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvNoteModel)),
        "note",
        "The notes to the financial statements",
        0,
        0,
        "{CF7EB761-0FE7-4C20-B07E-03087E0F50AF}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // Cash flow and the group review entry after it are the two children of this head added
      // without SetSmallDocumentation.
      AssessorItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvCashFlowModel)),
        "cashflow",
        "Cash flow",
        0,
        0,
        "{8A9D47A1-9A1B-4D02-BAF1-022F106304B5}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true);
      AssessorItem.AddModel(new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvKoncernModel)),
        "koncern",
        "Group review",
        0,
        0,
        "{30812EDF-4B05-45B5-BE0F-B64EA67DCD80}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true);
      MvNavigationTreeUnit.TItemMd FinalAssessorItem;
      // The tax-report review head is the last child added to TreeItem in this method, and the one
      // form that follows is its only child.
      FinalAssessorItem = (MvNavigationTreeUnit.TItemMd
        )TreeItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvReviewAccountsHeadModel)),
        "head",
        "Review of the tax report and related documents",
        1350,
        "{0F4B6E3F-E426-4487-947E-B7FBAFD621F6}", true, false, MvNavigationTreeUnit.TItemType.tmHead, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      FinalAssessorItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvReviewAccountsMModel)),
        "Accounts",
        "Review",
        0,
        "{F1DA8AD0-61FB-4979-BEC5-E4043AB7B079}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true), true);
    }

    /// <summary>
    /// Builds the conclusion stage: one head added to TreeItem with four forms under it.
    /// </summary>
    public override void CreateConclusionData(MvNavigationTreeUnit.TItemMd TreeItem)
    {
      MvNavigationTreeUnit.TItemMd ConclusionItem;
      // The head is the only item in this method passing true for both flags after the GUID; its
      // children pass false, false.
      ConclusionItem = (MvNavigationTreeUnit.TItemMd
        )TreeItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvSummaryReviewHeadModel)),
        "Conclusion",
        1356,
        "{CE1689C6-E175-487F-B1F0-7A2B5F1C297D}", true, true, MvNavigationTreeUnit.TItemType.tmHead, true), true), true);
      // The summary of audit differences uses the keyed overload ("total-error") with a trailing
      // TVisible value. The ratio and procedures entries after it use the shorter overload without
      // a key.
      ConclusionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvErrorNotationSummaryModel)),
        "total-error",
        "Summary of audit differences",
        1360,
        "{15414AD5-3CD9-4C64-8AAF-7F7C43726413}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      ConclusionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvKeyRatioSummaryReviewModel)),
        "Ratio analysis",
        1358,
        "{4A20083F-2D6D-4C67-9AFA-5D7B8A0C850F}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      ConclusionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvSummaryReviewOneModel)),
        "Summary of audit procedures",
        1343,
        "{E8E97DB5-22E0-43FA-AE92-185C780FE27B}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true), true), true);
      // The review memorandum uses the keyed two-integer overload with 0 and 0, and it is the last
      // child of the conclusion head.
      ConclusionItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TMvFormItemMd(
        TMd.ClassName(typeof(TMvFirstEACheckListModel)),
        "reviewing-audit-summery",
        "Summary review memorandum",
        0,
        0,
        "{B3B862F5-11DE-40A2-90F7-6F36BFF090DF}", false, false, MvNavigationTreeUnit.TItemType.tmNothing, true, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
    }

    /// <summary>
    /// Builds the reporting stage under ParentItem. It adds three plain groups (internal reports,
    /// external reports, audit report), gives each its children and marks it Expanded, and finally
    /// expands ParentItem itself. TreeFactory sets no Expanded flag on the reporting node before
    /// calling this, so the last statement here is what expands it.
    /// </summary>
    public override void CreateReportingData(MvNavigationTreeUnit.TItemMd ParentItem)
    {
      MvNavigationTreeUnit.TItemMd NotebookItem;
      // No model class is named anywhere in this method, so every node here is a plain TItemMd.
      // The three groups pass true for the first two flags after the GUID; their children pass
      // true, false, false.
      NotebookItem = (MvNavigationTreeUnit.TItemMd
        )ParentItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Internal reports",
        "{95BA3EE1-BF6A-4531-9246-2707F283D2F7}", true, true, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      NotebookItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Audit memo",
        "{FE88E72E-E591-4B6D-9645-8498FC79E12E}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // Each group is expanded only after its children are in place.
      NotebookItem.Expanded = true;
      MvNavigationTreeUnit.TItemMd ExternalItem;
      ExternalItem = (MvNavigationTreeUnit.TItemMd
        )ParentItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "External reports",
        "{6476F860-4194-4B1E-B839-E883C45AB141}", true, true, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // The external-reports group holds three children: the management letter, other documents
      // and other correspondence.
      ExternalItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Management letter",
        "{5B7D90CD-745D-4382-A9B3-B7E001B930FE}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      ExternalItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Other documents and reports",
        "{98933E9E-8477-4B38-AFDF-1788A8A02B90}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      ExternalItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Other external correspondance",
        "{5B2B847A-48E3-4F70-A7C6-9757640238C5}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      ExternalItem.Expanded = true;
      MvNavigationTreeUnit.TItemMd AuditReportItem;
      AuditReportItem = (MvNavigationTreeUnit.TItemMd
        )ParentItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Audit report",
        "{2C32CEE0-C85F-4226-B32D-C7044021833E}", true, true, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // The inner node repeats its group's caption "Audit report". Only their GUID literals and
      // flags separate the two.
      AuditReportItem.AddModel(TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Audit report",
        "{8F7CB77E-BF98-450B-85AC-7D6280033832}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      AuditReportItem.Expanded = true;
      // Expands the stage node passed in. TreeFactory expands the other three audit stages itself
      // but leaves this one to this method.
      ParentItem.Expanded = true;
    }

    /// <summary>
    /// Assembles the whole tree and returns its root. It creates the root, adds and fills the
    /// primary-information node, adds the audit node, then adds each of the four stage nodes and at
    /// once passes it to the matching Create*Data method. Those calls are virtual, so a subclass
    /// overriding one of them changes only that stage's subtree. A new tree is built on every call,
    /// and nothing is stored in the instance.
    /// </summary>
    public override MvNavigationTreeUnit.TItemMd TreeFactory()
    {
      MvNavigationTreeUnit.TItemMd DataItem;
      MvNavigationTreeUnit.TItemMd CaseDummyDescItem;
      MvNavigationTreeUnit.TItemMd AuditItem;
      MvNavigationTreeUnit.TItemMd InfoDataItem;
      // The root is not added to any parent here. It is only passed through SetSmallDocumentation,
      // kept in DataItem and returned at the end.
      DataItem = TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd("data", "{97C5E447-87DA-43FD-9163-A714DE5FC905}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true);
      DataItem.Expanded = true;
      // The primary-information node uses the overload that takes a key before the GUID. The key
      // is the string ConvertToStr gives for TActiveStage.asFundamentalData, so it follows that
      // converter rather than being written out here.
      InfoDataItem = (MvNavigationTreeUnit.TItemMd
        )DataItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Primary information",
        NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asFundamentalData),
        "{48427BBC-D50E-499A-BC21-A0F8D5874CF4}", true, true, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      InfoDataItem.Expanded = true;
      // The node is filled only after it has been added under the root and expanded, so
      // CreateFundamentalData receives a node that is already part of the tree.
      CreateFundamentalData(InfoDataItem);
      // The audit node takes the literal key "audit", unlike the four stage nodes under it, which
      // take their keys from TNavigationViewTypesConverter.
      AuditItem = (MvNavigationTreeUnit.TItemMd
        )DataItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Audit",
        "audit",
        "{93E42696-21F1-4762-86F4-AFEBBB7BD434}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      AuditItem.Expanded = true;
      // CaseDummyDescItem is reused for each stage node in turn. Each value is needed only until
      // the matching Create*Data call returns, so reassigning it leaves earlier nodes in place.
      CaseDummyDescItem = (MvNavigationTreeUnit.TItemMd
        )AuditItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Planning",
        NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asPlane),
        "{1FF71796-09D1-451B-BD3C-BAB93D282621}", true, true, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // Of the four stage nodes under Audit, only planning passes true as the second flag after
      // the GUID; execution, conclusion and reporting pass false.
      CaseDummyDescItem.Expanded = true; CreatePlanningData(CaseDummyDescItem);
      CaseDummyDescItem = (MvNavigationTreeUnit.TItemMd
        )AuditItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Execution",
        NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asExamening),
        "{F0F1C5A9-59CB-4C54-A9EA-7E0C3E7BC686}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // The execution stage is filled by CreateExameningData, which adds the statement groups and
      // review heads directly under this node.
      CaseDummyDescItem.Expanded = true; CreateExameningData(CaseDummyDescItem);
      CaseDummyDescItem = (MvNavigationTreeUnit.TItemMd
        )AuditItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Conclusion",
        NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asConclusion),
        "{9C59F5DC-1A90-4AAA-92BA-2C46CFD79EDC}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // The conclusion stage is expanded before CreateConclusionData adds its head.
      CaseDummyDescItem.Expanded = true; CreateConclusionData(CaseDummyDescItem);
      CaseDummyDescItem = (MvNavigationTreeUnit.TItemMd
        )AuditItem.AddModel(
        TEnuCountrySpecific.SetSmallDocumentation
        (new MvNavigationTreeUnit.TItemMd(
        "Reporting",
        NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asReporting),
        "{EF160FA0-8ECC-40CF-A323-206547B6E51F}", true, false, false, MvNavigationTreeUnit.TVisible.tvNothing), true), true);
      // No Expanded assignment comes before this call, because CreateReportingData sets Expanded
      // on this node as its last step.
      CreateReportingData(CaseDummyDescItem);
      // Returns the root, whose two children are Primary information and Audit, added in that
      // order.
      return DataItem;
    }

    public override bool GetFormHelpId(MvModelUnit.TMd FormMd, string GuiClassName, int ExtraState, out string NewValue)
    {
      // Adds nothing of its own: the result and NewValue come straight from the base
      // implementation called with the same arguments.
      return base.GetFormHelpId(FormMd, GuiClassName, ExtraState, out NewValue);
    }

    public override bool UseEstimationInErrorOnPosts()
    {
      // Answers true on every call, whatever the state of the instance.
      return true;
    }

    // ============================================================================
    // Audit status things
    // ============================================================================

    public override int GetNumberOfStatusButtons()
    {
      // Must stay in step with GetStatusButtonProperties, which handles indexes 0 to 5. A seventh
      // button at index 6 would get no status or hint from it, only the width.
      return 6;
    }

    /// <summary>
    /// Fills the ref parameters for one button. Width is always set to 43. WhenStatus and Hint are
    /// set only for indexes 0–5, and the switch has no default, so any other index leaves them as
    /// the caller passed them. For example, index 3 yields wsRemark, the hint about "Remark (R)",
    /// and width 43.
    /// </summary>
    public override void GetStatusButtonProperties(int IndexOfButton, ref ReTypes.TWhenStatus WhenStatus, ref string Hint, ref int Width)
    {
      Width = 43;
      switch (IndexOfButton)
      {
        // The abbreviation in each hint matches the text GetStatusAsString returns for the same
        // status; for example, wsNoRemark gives "N.R" in both. Changing one without the other
        // makes them disagree.
        case 0: WhenStatus = ReTypes.TWhenStatus.wsNoRemark; Hint = "Set status \"No remark (N.R)\""; break;
        case 1: WhenStatus = ReTypes.TWhenStatus.wsNotApplicable; Hint = "Set status \"Not applicable (N/A)\""; break;
        case 2: WhenStatus = ReTypes.TWhenStatus.wsNoAuditAction; Hint = "Set status \"No action taken (N.A)\""; break;
        case 3: WhenStatus = ReTypes.TWhenStatus.wsRemark; Hint = "Set status \"Remark (R)\""; break;
        // Indexes 4 and 5 carry transfer hints rather than set-status hints. Their statuses,
        // wsToAuditMemo and wsLetterToBoardOfDirectors, map to "AM" and "ML" in GetStatusAsString.
        case 4: WhenStatus = ReTypes.TWhenStatus.wsToAuditMemo; Hint = "Transfer text to \"Audit Memo (AM)\""; break;
        case 5: WhenStatus = ReTypes.TWhenStatus.wsLetterToBoardOfDirectors; Hint = "Transfer text to \"Management letter (ML)\""; break;
      }
    }

    /// <summary>
    /// Maps a status to its short text. Each listed status returns a fixed string, wsNotSet returns
    /// an empty one, and any TWhenStatus value without a case reaches the default and throws. A
    /// status added to that enum therefore needs a case here too.
    /// </summary>
    public override string GetStatusAsString(ReTypes.TWhenStatus Status, [DefaultParameterValue(false)] bool GetCaptionStr)
    {
      string Result;
      switch (Status)
      {
        case ReTypes.TWhenStatus.wsNotSet: Result = ""; break;
        case ReTypes.TWhenStatus.wsToAuditMemo: Result = "AM"; break;
        case ReTypes.TWhenStatus.wsNoRemark: Result = "N.R"; break;
        case ReTypes.TWhenStatus.wsNotApplicable: Result = "N/A"; break;
        // The texts for wsNotApplicable ("N/A") and wsNoAuditAction ("N.A") differ by one
        // character, so a slip in either literal swaps what the two statuses display.
        case ReTypes.TWhenStatus.wsNoAuditAction: Result = "N.A"; break;
        case ReTypes.TWhenStatus.wsRemark: Result = "R"; break;
        // wsYes and wsNo have no button in GetStatusButtonProperties but still get texts here, as
        // do wsNotSet and wsModification.
        case ReTypes.TWhenStatus.wsYes: Result = "Yes"; break;
        case ReTypes.TWhenStatus.wsNo: Result = "No"; break;
        case ReTypes.TWhenStatus.wsLetterToBoardOfDirectors: Result = "ML"; break;
        // the modified audit report, named as its language-independent text: the work paper asks each status action's caption
        case ReTypes.TWhenStatus.wsModification: Result = "MR"; break;
        // Throws plain System.Exception rather than a more specific type, so a caller that wants
        // to recover from an unhandled status has to catch Exception.
        default: throw new Exception("Status do not exist in TEnuCountrySpecific.GetStatusAsString");
      }
      // When GetCaptionStr is false, ReplaceStr removes every "&", the character VCL captions use
      // to mark an accelerator key. None of the texts above contain one, so for these statuses the
      // result is the same either way; wsRemark, for instance, gives "R" with or without the flag.
      if (!GetCaptionStr)
        Result = Borland.Vcl.Units.StrUtils.ReplaceStr(Result, "&", "");
      return Result;
    }
  }
}
