/*
 * Builds the planning part of a navigation tree by attaching model nodes beneath the caller's
 * TreeItem. CreatePlanningData adds five top-level nodes to TreeItem and hangs children under the
 * first three through the local vMd. Each reassignment of vMd switches the parent, so every
 * vMd.AddModel call attaches to the most recently created top-level node. Each node is built as a
 * TMvFormItemMd, tied to a model class name, or as a plain TItemMd, then wrapped by
 * SetAmountOfDocumentation with a set of TAmountOfDocumentationSet flags before AddModel receives
 * it. The routine-description parent also goes through AddAptaTestToItemMd before its process
 * children are added.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
namespace CountrySpecificNorUnit {

    public partial class TNorCountrySpecific: CountrySpecificBaseUnit.TBaseCountrySpecific
    {

        /// <summary>
        /// Overrides the base class method without calling base.CreatePlanningData, so nothing the
        /// base version would add is produced here. TreeItem is dereferenced by the first
        /// statement, so it must not be null. The result depends entirely on call order: moving a
        /// vMd.AddModel call across one of the vMd reassignments moves that node under a different
        /// parent. The method adds 37 child nodes directly, plus whatever AddAptaTestToItemMd adds.
        /// </summary>
        public override void CreatePlanningData(MvNavigationTreeUnit.TItemMd TreeItem) 
        {
            // First top-level node, a head item keyed "head", with the first boolean true and type
            // itRTF. Every SetAmountOfDocumentation call in this method receives
            // Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) cast to
            // MetaTNorCountrySpecific; a direct cast throws InvalidCastException if the value has
            // another type. The flag set here holds all seven members: amMinimal, amLimited,
            // amFull, amFull_Min, amFull_Lim, amFull_Full and amFull_Acc. "as TItemMd" yields null
            // instead of throwing if AddModel returns another type, and the later vMd.AddModel
            // calls would then throw NullReferenceException.
            MvNavigationTreeUnit.TItemMd vMd = TreeItem.AddModel(
                CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvStartPlanningHeadUnit.TMvStartPlanningHeadModel.MetaTMvStartPlanningHeadModel.Instance), "head",
                    "Innledende handlinger", 1463,
                    "{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", true, false, MvNavigationTreeUnit.TItemType.itRTF, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc),
                true) as MvNavigationTreeUnit.TItemMd;

            // Child of the first head. It uses the shorter TMvFormItemMd overload, which has no
            // key string and no trailing TVisible argument, so the caption comes directly after
            // the class name. Like its parent, it passes true as the first boolean and uses itRTF
            // with the full seven-flag set. Its result is cast to TItemMd and stored, whereas the
            // sibling calls that follow discard what AddModel returns.
            MvNavigationTreeUnit.TItemMd vMdJudg = vMd.AddModel(
                CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvSummaryJudgeMentListUnit.TMvSummaryJudgementListModel.MetaTMvSummaryJudgementListModel.Instance),
                "Uavhengighetsvurdering", 990, "{A4C6D2E6-E26F-443B-A22B-F9BB801AF840}", true, false, MvNavigationTreeUnit.TItemType.itRTF, true),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc),
                true) as MvNavigationTreeUnit.TItemMd;

            // Child of the first head, keyed "data-evaluation". It is the only child under this
            // parent built with the long overload, with a key and TVisible.show. It also passes
            // true and itRTF, the combination the head nodes use, rather than false and itForm.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.MetaTGenericCheckListModel.Instance), "data-evaluation",
                    "Oppdragsvurdering", 984,
                    "{B676FE9A-B6BA-405B-AE30-208532140E1E}", true, false, MvNavigationTreeUnit.TItemType.itRTF, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc),
                true);

            // From here the children under the first head pass false as the first boolean and use
            // itForm. This node keeps the full seven-flag set and uses the short overload without
            // a key.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvPlanningUnit.TMvRelationLetterModel.MetaTMvRelationLetterModel.Instance)
                    , "Engasjementbrev", 1353,
                    "{69AF2BA9-F6DD-408F-85A4-E263D430262B}", false , false, MvNavigationTreeUnit.TItemType.itForm, true),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc),
                true);

            // Its flag set has five members. It leaves out amFull_Min and amFull_Acc but keeps
            // amMinimal, amLimited, amFull, amFull_Lim and amFull_Full. The same five-member
            // pattern recurs on several later nodes.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvPlanningUnit.TMvEventsAndObservationsPlanningModel.MetaTMvEventsAndObservationsPlanningModel.Instance), 
                    "Momenter fra tidligere års revisjon", 1169,
                    "{331D0140-0110-432F-9140-B44B06D00EAC}", false, false, MvNavigationTreeUnit.TItemType.itForm, true),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull 
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full),
                true);

            // Its flag set is the single flag amFull, the narrowest set given to any child of the
            // first head. Any change in what SetAmountOfDocumentation does with the set therefore
            // affects this node on its own here.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvPlanningUnit.TMvInstructionsPlanningModel.MetaTMvInstructionsPlanningModel.Instance), "Instruksjoner til/fra andre revisorer", 1318,
                    "{40BD757D-4BAF-418D-AC65-8F3FBCFE8D67}", false, false, MvNavigationTreeUnit.TItemType.itForm, true),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            // Form node with the full seven-flag set, built with the short overload like its
            // neighbours. It is added after the instructions node and before the plain checklist
            // item, in the same order as the calls.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvPlanningUnit.TMvPreparationMeetingModel.MetaTMvPreparationMeetingModel.Instance), "Planleggingsmøte", 1450,
                    "{F7B9D5FA-213C-4AD6-8854-ACAD5C177AE0}", false, false, MvNavigationTreeUnit.TItemType.itForm, true),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc),
                true);

            // Plain TItemMd rather than TMvFormItemMd. No model class name and no numeric argument
            // are passed, only the caption, its GUID string, three booleans and TVisible.show. It
            // still goes through SetAmountOfDocumentation with the full seven-flag set, so plain
            // items and form items are tagged the same way.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TItemMd(
                    "Sjekkliste for årets revisjon", "{CFEC821A-DBD6-4C34-B03E-A2AA31D7C32A}", true, false, false, MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc),
                true);

            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvPlanningUnit.TMvEventsAndObservationsPlanning2Model.MetaTMvEventsAndObservationsPlanning2Model.Instance), "Väsentliga händelser", 
                    1351,"{08924B40-C25F-4175-A0D5-FBD70D6F56C3}",false, false,
                    MvNavigationTreeUnit.TItemType.itForm, true),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull  
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full),
                true);

            vMd = TreeItem.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TSummaryCompanyDescriptionModel.MetaTSummaryCompanyDescriptionModel.Instance)
                    , "Selskapsbeskrivelse/Sammendrag", 1018,
                    "{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}", true, false, MvNavigationTreeUnit.TItemType.itRTF, true),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc),
                true) as MvNavigationTreeUnit.TItemMd;

            // First child of the company-description node, keyed "business". Its flag set is
            // amLimited | amFull, two flags, so amMinimal is left out, unlike on its parent.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TBusinessDescriptionModel.MetaTBusinessDescriptionModel.Instance), 
                    "business", "Virksomhet og forretningsdrift", 914,
                    "{E2B6750B-6AE6-4E18-A3B2-09C08BD51874}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            // Keyed "owner-and-management", with the single flag amFull. It uses
            // TOwnerManagementDescriptionModel instead of the plain description model shared by
            // most siblings.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TOwnerManagementDescriptionModel.MetaTOwnerManagementDescriptionModel.Instance),
                    "owner-and-management", "Interessegruppene og rammevilkårene", 915,
                    "{B7D49726-9E32-4E57-8D99-6C31BE291DD8}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TMvKeyRatioModel.MetaTMvKeyRatioModel.Instance), 
                    "Nøkkeltall", 1165,
                    "{D0DEFB63-C192-4046-9D14-A0E8EFCD52B2}", false, false , MvNavigationTreeUnit.TItemType.itForm, true),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull 
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full),
                true);

            // First of twelve nodes under this parent that share TPlainCompanyDescriptionModel's
            // class name. They differ only in key, caption, numeric argument, GUID string and flag
            // set, so the key is what separates them when they share that class. No two nodes in
            // this method share a GUID string.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.MetaTPlainCompanyDescriptionModel.Instance),
                    "historical-development", "Historisk/økonomisk utvikling", 916,
                    "{B8248FBE-3DD4-40D9-8277-5BF87DD1BF54}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            // Keyed "financial-situation". It passes the same class name and argument shape as the
            // previous node, and only the key, caption, number and GUID change. Its flag set is
            // amFull only.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.MetaTPlainCompanyDescriptionModel.Instance),
                    "financial-situation", "Finansiell situasjon", 952,
                    "{B2EE1A9A-EA1E-4A3C-BBBF-9D6156FFB686}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            // Keyed "long-term-planning". It has the same shape and the single flag amFull. Its
            // key must stay distinct from the other keys passed with TPlainCompanyDescriptionModel
            // under this parent.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.MetaTPlainCompanyDescriptionModel.Instance),
                    "long-term-planning", "Langtidsplaner", 917,
                    "{F1620EAA-41F0-4104-B7B2-E17E9BB7D579}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            // Keyed "business-situation", with the flag amFull only, the same as most of the
            // shared-class siblings.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.MetaTPlainCompanyDescriptionModel.Instance),
                    "business-situation", "Markedssituasjon og kritiske suksessfaktorer", 918,
                    "{BA123B90-C99A-48D7-A54B-886337D37BEB}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            // Keyed "insurance". Its numeric argument is out of sequence with the neighbouring
            // shared-class nodes; the value is passed as it stands and the flag set is amFull
            // only.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.MetaTPlainCompanyDescriptionModel.Instance),
                    "insurance", "Forsikringsforhold", 1462,
                    "{5E07BE01-426E-4C2C-8C72-B5F29E7FA7D2}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            // Keyed "organization", with the flag amFull only.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.MetaTPlainCompanyDescriptionModel.Instance),
                    "organization", "Organisasjon", 919,
                    "{C3E71462-3E42-4D7C-9956-BA6CF2FDB5A3}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            // Keyed "personnel", with the flag amFull only. It is added between "organization" and
            // "customers-and-sales", in the same order as the calls.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.MetaTPlainCompanyDescriptionModel.Instance),
                    "personnel", "Personalsituasjon", 920, 
                    "{2DE28E44-330E-4DEC-AA03-2F7F83C2DFC2}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            // Keyed "customers-and-sales", with the flag amFull only.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.MetaTPlainCompanyDescriptionModel.Instance),
                    "customers-and-sales", "Kunder og salg", 921,
                    "{5A235D53-152F-4734-AE3B-BB2D75B1EB4B}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            // Keyed "contractor-and-purchasing", with the flag amFull only.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.MetaTPlainCompanyDescriptionModel.Instance),
                    "contractor-and-purchasing", "Leverandør og innkjøp", 922,
                    "{866C4A59-4100-4D28-9C48-AE2FC03CBE5F}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            // Keyed "production-services", with the flag amFull only.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.MetaTPlainCompanyDescriptionModel.Instance),
                    "production-services", "Produkter/Produksjon/Tjenester", 951,
                    "{EBD8CE22-E8D0-43CB-B6EB-B378F28EDF78}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            // Keyed "financial-control". It is the only TPlainCompanyDescriptionModel node whose
            // flag set goes beyond amFull: it is amLimited | amFull.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.MetaTPlainCompanyDescriptionModel.Instance),
                    "financial-control", "Regnskapsfunksjon og økonomistyring", 953,
                    "{64A78D24-0532-4A49-B482-06493364EC94}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            // Short overload with TBookkeepingPrinciplesCompanyDescriptionModel. Its flag set has
            // six members and is the only one here that omits amMinimal while keeping amFull_Min
            // and amFull_Acc.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.MetaTBookkeepingPrinciplesCompanyDescriptionModel.Instance),
                    "Bokföringsprinciper och andra problemställningar", 911,
                    "{4B69C0E4-8799-4A16-9C77-BC56FDD51DE0}", false, false, MvNavigationTreeUnit.TItemType.itForm, true),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc),
                true);

            // Second plain TItemMd in the method, with the same argument shape as the checklist
            // item: caption, GUID, three booleans (true, false, false) and TVisible.show. It
            // carries the full seven-flag set and sits among form nodes under the
            // company-description parent.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TItemMd(
                    "Nærstående parter", "{720883EA-6AE3-4DB6-B5D0-9FDA30E74AC1}", true, false, false, MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc),
                true);

            // Uses TInformationSystemCompanyDescriptionModel with the short overload. Its flag set
            // has four members: amLimited, amFull, amFull_Lim and amFull_Full.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.MetaTInformationSystemCompanyDescriptionModel.Instance), "IT-systemer",
                    954,
                    "{87A46439-2DE1-4F76-A7DD-438A9B53A601}", false, false, MvNavigationTreeUnit.TItemType.itForm, true),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull 
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full),
                true);

            // Keyed "other", the twelfth node that shares TPlainCompanyDescriptionModel. It is
            // added after the IT-systems node rather than next to the other shared-class nodes,
            // and its flag set is amFull only.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.MetaTPlainCompanyDescriptionModel.Instance),
                    "other", "Øvrig kunnskap om selskapet", 955,
                    "{A2A51557-A2F4-4EE3-A8BE-C07131576598}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TMvMaterialityNumberModel.MetaTMvMaterialityNumberModel.Instance),
                    "Vesentlighetsgrenser", 1168,
                    "{934C029C-EF26-4523-877C-C7BA5C6F0678}", false, false, MvNavigationTreeUnit.TItemType.itForm, true),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full),
                true);

            // Uses TItEnvironmentCompanyDescriptionModel, with the four-member set amLimited,
            // amFull, amFull_Lim and amFull_Full.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.MetaTItEnvironmentCompanyDescriptionModel.Instance), "Vurdere internkontroll på selskapsnivå"
                    , 1321,
                    "{29AB966B-F27A-4FE0-8FDD-62912AE772A1}", false, false, MvNavigationTreeUnit.TItemType.itForm, true),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull 
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full),
                true);

            // Last child of the company-description node. It uses
            // TInregularityAndErrorsCompanyDescriptionModel with the same four-member flag set as
            // the node before it.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.MetaTInregularityAndErrorsCompanyDescriptionModel.Instance), "Bedömning av risk för oegentligheter"
                    , 1315,
                    "{D6A63F78-17D6-4E17-8442-11E36AFD1960}", false, false, MvNavigationTreeUnit.TItemType.itForm, true),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull 
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full),
                true);


            // Third top-level node; vMd now points here for the process children below. It passes
            // the key "head", as the first head does, but with a different model class name and
            // GUID. The caption contains escaped quotes. Its flag set holds all seven members, and
            // it passes true with itRTF.
            vMd = TreeItem.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvRoutineDescriptionUnit.TMvRoutineDescriptionHeadModel.MetaTMvRoutineDescriptionHeadModel.Instance),
                    "head", "Prosessbeskrivelse med \"hva kan gå galt\"", 1355,
                    "{B76488B0-B456-4078-8C72-AB91D6C1C3D6}", true, false, MvNavigationTreeUnit.TItemType.itRTF, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc),
                true) as MvNavigationTreeUnit.TItemMd;
            // Called with the routine-description head right after it is created and before any
            // process node is added. If the "as" cast above produced null, null is what gets
            // passed.
            AddAptaTestToItemMd(vMd);

            // First of eight nodes sharing TMvRoutineDescription_Model. Each has an uppercase key:
            // PURCHASE, SALE, SALARY, STOCK, PAYMENT, OTHER, ACCOUNTING and IT-PROCESS. The key is
            // what separates them. This one's flag set is amLimited | amFull | amFull_Full.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvRoutineDescriptionUnit.TMvRoutineDescription_Model.MetaTMvRoutineDescription_Model.Instance), "PURCHASE", "Innkjøp", 
                    964,
                    "{B6D95957-1371-4A6E-8EF5-833ADCE33FC9}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull 
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full ),
                true);

            // Keyed "SALE", with the same three flags as the purchase node: amLimited, amFull and
            // amFull_Full.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvRoutineDescriptionUnit.TMvRoutineDescription_Model.MetaTMvRoutineDescription_Model.Instance), "SALE", "Salg",
                965,
                    "{ACE7BD0C-A098-43BF-AAD9-453706349263}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full),
                true);

            // Keyed "SALARY". It repeats the three-flag set, so purchase, sale and salary are
            // tagged identically.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvRoutineDescriptionUnit.TMvRoutineDescription_Model.MetaTMvRoutineDescription_Model.Instance), "SALARY", "Lønn", 
                    966,
                    "{BBFC27C6-7C3E-4AD0-A122-E31A8F46E19B}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full),
                true);

            // Keyed "STOCK". Its flag set narrows to amFull alone, unlike the three process nodes
            // before it.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvRoutineDescriptionUnit.TMvRoutineDescription_Model.MetaTMvRoutineDescription_Model.Instance), "STOCK", "Lager", 
                    1110,
                    "{72A5C5C8-4D98-461C-8309-68E74E373FC5}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            // Keyed "PAYMENT", with the flag amFull only.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvRoutineDescriptionUnit.TMvRoutineDescription_Model.MetaTMvRoutineDescription_Model.Instance), "PAYMENT", "Likvider", 
                    967,
                    "{137232C8-A4FF-431A-81B1-7A25F56015E2}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            // Keyed "OTHER", with the flag amFull only.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvRoutineDescriptionUnit.TMvRoutineDescription_Model.MetaTMvRoutineDescription_Model.Instance), "OTHER", "Andre prosesser", 
                    968,
                    "{C6AA6E19-E639-490D-B8A4-B64568FAFE9C}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            // Keyed "ACCOUNTING". It is the only process node whose flag set includes amFull_Acc.
            // Its four members are amLimited, amFull, amFull_Full and amFull_Acc, with no
            // amFull_Lim.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvRoutineDescriptionUnit.TMvRoutineDescription_Model.MetaTMvRoutineDescription_Model.Instance), "ACCOUNTING", "Regnskapsavslutningsprosess",
                    963,
                    "{97588A67-7A27-4482-BC74-EEBDE72066C9}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc),
                true);

            // Keyed "IT-PROCESS", with the flag amFull only. It is the last child added in the
            // method.
            vMd.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvRoutineDescriptionUnit.TMvRoutineDescription_Model.MetaTMvRoutineDescription_Model.Instance), "IT-PROCESS", "Generelle IT-kontroller",
                    1316,
                    "{B06352EC-82C4-46BB-B079-2904C5A9C494}", false, false, MvNavigationTreeUnit.TItemType.itForm, true,
                    MvNavigationTreeUnit.TVisible.show),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
                true);

            // Fourth top-level node, attached to TreeItem with true and itRTF. Its flag set has
            // six members and omits only amFull_Acc. vMd is reassigned, but no vMd.AddModel call
            // follows before the next reassignment, so no child is added under it here.
            vMd = TreeItem.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvPlanningUnit.TMvSummaryPlanningModel.MetaTMvSummaryPlanningModel.Instance), 
                    "Revisionsstrategi/Sammanfattning", 1173,
                    "{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}", true, false, MvNavigationTreeUnit.TItemType.itRTF, true),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full),
                true) as MvNavigationTreeUnit.TItemMd;

            // Fifth and last top-level node. It is the only top-level node that passes false as
            // the first boolean and uses itForm instead of itRTF. Its flag set has four members:
            // amMinimal, amLimited, amFull and amFull_Full.
            vMd = TreeItem.AddModel(CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation((TNorCountrySpecific.MetaTNorCountrySpecific) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this),
                new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvPlanningUnit.TMvEvalOfMaterialityAndRiskPlanningModel.MetaTMvEvalOfMaterialityAndRiskPlanningModel.Instance), 
                    "Vesentlighet- og risikovurdering", 1170,
                    "{19F99288-442A-4C57-B34A-FA73E494E9FF}", false, false, MvNavigationTreeUnit.TItemType.itForm, true),
                    MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited
                    | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full),
                true) as MvNavigationTreeUnit.TItemMd;
        }
    }
}
