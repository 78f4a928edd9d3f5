/*
 * Supplies Norwegian settings to the shared country-specific base class. It builds navigation-tree
 * items for a group of graphs and for a test form, chooses template types and default template
 * file paths, and decides for each item id whether an entry is hidden at a given documentation
 * level. The seven documentation levels have language-independent ids from "minimal" to "fullacc",
 * and the visibility methods compare their Documentation argument against these ids. Each tree
 * item is a form item passed through SetAmountOfDocumentation with the set of levels it belongs
 * to. The auditor-option methods all depend, directly or through the count, on ShowAptaOption, so
 * the count, the lookup and the show flag agree.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace CountrySpecificNorUnit
{
    [Borland.Delphi.TUnitNameAttribute("CountrySpecificNorUnit")]
    public partial class TNorCountrySpecific : CountrySpecificBaseUnit.TBaseCountrySpecific
    {
        #region Methods
        /// <summary>
        /// Builds a two-level branch. A permanent head item (itPerm) is created first, and four map
        /// items (itMap) sharing one diagram model class are attached under it. Each item goes
        /// through SetAmountOfDocumentation with the inherited AmountOfDocumentation value and a
        /// level set before it is used, so the returned head carries its level filtering. The
        /// caller owns the returned item and places it in the tree.
        /// </summary>
        public static MvNavigationTreeUnit.TItemMd CreateAndGetGraphsConclusion()
        {
            MvNavigationTreeUnit.TItemMd Result;
            // The head is the only item here whose first boolean argument is true. It uses a
            // different model class, the head model, from the four children.
            Result = SetAmountOfDocumentation(AmountOfDocumentation, new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_AnalysisHead_Model.MvDiagram_AnalysisHead_ModelClass()), "graph-conclusion-head", "Flerårsdiagram", 1499, "{6115DF3C-361D-4757-8F3D-618AA9BA3209}", true, false, MvNavigationTreeUnit.TItemType.itPerm, true, MvNavigationTreeUnit.TVisible.Yes), MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full);
            // Each child is tagged with the same six levels as the head. None of these sets
            // includes amFull_Acc, unlike the apta-test item below.
            Result.AddModel(SetAmountOfDocumentation(AmountOfDocumentation, new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.MvDiagram_Analysis_ModelClass()), "graph1-conclusion", "Resultaträkning rullande 12 månader", 1486, "{199A0586-C908-4856-957C-CABD65FBB25F}", false, false, MvNavigationTreeUnit.TItemType.itMap, true, MvNavigationTreeUnit.TVisible.Yes), MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full), true);
            Result.AddModel(SetAmountOfDocumentation(AmountOfDocumentation, new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.MvDiagram_Analysis_ModelClass()), "graph2-conclusion", "Bruttovinst i procent rullande 12 månader", 1487, "{EA38B791-BDA0-466B-96BD-2107810E512E}", false, false, MvNavigationTreeUnit.TItemType.itMap, true, MvNavigationTreeUnit.TVisible.Yes), MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full), true);
            Result.AddModel(SetAmountOfDocumentation(AmountOfDocumentation, new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.MvDiagram_Analysis_ModelClass()), "graph3-conclusion", "Likviditet", 1488, "{1456CEB4-EA0F-4E5D-B630-083786CC7B14}", false, false, MvNavigationTreeUnit.TItemType.itMap, true, MvNavigationTreeUnit.TVisible.Yes), MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full), true);
            Result.AddModel(SetAmountOfDocumentation(AmountOfDocumentation, new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.MvDiagram_Analysis_ModelClass()), "graph4-conclusion", "Resultatuppföljning", 1489, "{0580AE39-CAE4-43B6-95F3-1881D3869481}", false, false, MvNavigationTreeUnit.TItemType.itMap, true, MvNavigationTreeUnit.TVisible.Yes), MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full), true);
            // The head is returned with its four children already attached in the order they were
            // added. That order is graph1 through graph4, with sort numbers 1486 to 1489.
            return Result;
        }

        /// <summary>
        /// Adds one test form item under ParentItemMd instead of returning it, so the caller must
        /// supply an existing parent. The item first goes through SetAmountOfDocumentation and then
        /// through SetAptaDocumentationDependent, and that nesting order decides which wrapper sees
        /// the other's output.
        /// </summary>
        public static void AddAptaTestToItemMd(MvNavigationTreeUnit.TItemMd ParentItemMd)
        {
            // This level set is the only one in the file that adds amFull_Acc to the six levels
            // used by the graph items.
            ParentItemMd.AddModel(SetAptaDocumentationDependent(AmountOfDocumentation, SetAmountOfDocumentation(AmountOfDocumentation, new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvAptaTestUnit.TMvAptaTestModel.MvAptaTestModelClass()), "apta-test", "Transaksjonsanalyse - Test av konteringsmønster", 1485, "{4EBE44A8-E938-433C-9069-1461104F8648}", false, false, MvNavigationTreeUnit.TItemType.itMap, true, MvNavigationTreeUnit.TVisible.Yes), MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc), true), true);
        }

        /// <summary>
        /// Work-paper templates may be of either flag in this combined set. The result is a bitwise
        /// OR of the two template types.
        /// </summary>
        public override ReSimpleTypesUnit.TTemplateTypes PossibleWpTemplateTypes()
        {
            return ReSimpleTypesUnit.TTemplateTypes.ttARL_RS | ReSimpleTypesUnit.TTemplateTypes.ttISA;
        }

        /// <summary>
        /// Audit-step templates allow the same two template types as work papers.
        /// </summary>
        public override ReSimpleTypesUnit.TTemplateTypes PossibleAuditStepTemplateTypes()
        {
            return ReSimpleTypesUnit.TTemplateTypes.ttARL_RS | ReSimpleTypesUnit.TTemplateTypes.ttISA;
        }

        /// <summary>
        /// Always reports success. The out values are the ARL_RS template type and an archive named
        /// WWSystem.001 appended directly to the program path from the global instance.
        /// </summary>
        public override bool GetDefaultWpTemplateArchive(out string FilePath, out ReSimpleTypesUnit.TTemplateType TemplateType)
        {
            TemplateType = ReSimpleTypesUnit.TTemplateType.ttARL_RS;
            // The file name is concatenated onto ProgramPath with no separator added here, unlike
            // the audit-step path below, which adds a trailing backslash explicitly.
            FilePath = CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "WWSystem.001";
            return true;
        }

        /// <summary>
        /// Resolves the audit-step template from the executable's own folder rather than from
        /// ProgramPath. For example, an exe at C:\App\x.exe gives C:\App\StdAuditTemplateIsa.dat,
        /// with the backslash guaranteed by IncludeTrailingBackslash.
        /// </summary>
        public override string GetDefaultAuditStepTemplateFileName()
        {
            return SysUtils.IncludeTrailingBackslash(SysUtils.ExtractFilePath(Forms.Application.ExeName)) + "StdAuditTemplateIsa.dat";
        }

        /// <summary>
        /// Hides an item when no accountant is involved. The result depends only on whether GUID is
        /// in a fixed list, and Documentation is ignored. The comparison is exact, ordinal and
        /// case-sensitive, so an id in lower case or without braces does not match and returns
        /// false.
        /// </summary>
        public override bool SetNotVisibleAccountantLess(string GUID, [DefaultParameterValue("")]string Documentation)
        {
            if ("{4B7ADA47-0B5C-438B-8E6F-7353E9E21123}" == GUID || "{E2B6750B-6AE6-4E18-A3B2-09C08BD51874}" == GUID || "{D0DEFB63-C192-4046-9D14-A0E8EFCD52B2}" == GUID || "{87A46439-2DE1-4F76-A7DD-438A9B53A601}" == GUID || "{2584CBFB-0729-415C-895F-66D5A01D16AB}" == GUID || "{BB1ADF6A-966D-4D4D-B69D-6BCEFD7F73B4}" == GUID || "{DBD41EE1-AAF6-4123-BC41-88AEF6C465EE}" == GUID || "{412C38C8-DF40-4D0C-BC98-1F8C8B5801E9}" == GUID || "{453A6452-E481-44B8-BA9C-0DB3BE7FE162}" == GUID || "{DDE224D1-5B43-4D9C-AAE9-9F90CD856DBF}" == GUID || "{40BD757D-4BAF-418D-AC65-8F3FBCFE8D67}" == GUID || "{D0DEFB63-C192-4046-9D14-A0E8EFCD52B2}" == GUID || "{934C029C-EF26-4523-877C-C7BA5C6F0678}" == GUID || "{29AB966B-F27A-4FE0-8FDD-62912AE772A1}" == GUID || "{D6A63F78-17D6-4E17-8442-11E36AFD1960}" == GUID || "{B6D95957-1371-4A6E-8EF5-833ADCE33FC9}" == GUID || "{ACE7BD0C-A098-43BF-AAD9-453706349263}" == GUID || "{BBFC27C6-7C3E-4AD0-A122-E31A8F46E19B}" == GUID || "{72A5C5C8-4D98-461C-8309-68E74E373FC5}" == GUID || "{137232C8-A4FF-431A-81B1-7A25F56015E2}" == GUID || "{19F99288-442A-4C57-B34A-FA73E494E9FF}" == GUID || "{BA123B90-C99A-48D7-A54B-886337D37BEB}" == GUID || "{64A78D24-0532-4A49-B482-06493364EC94}" == GUID || "{66AB0C7A-1BFA-4F5F-B883-5E86CCB28E53}" == GUID || "{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}" == GUID || "{C6AA6E19-E639-490D-B8A4-B64568FAFE9C}" == GUID || "{A1A2CC75-44C2-47DE-8668-25AE1AA1E3D9}" == GUID || "{6B1063C8-9FC7-4166-928A-5F3693FC2EA2}" == GUID || "{F041CBAF-0562-4B44-A833-99707A6D053A}" == GUID || "{90913752-3B03-422B-AFA0-1E92513E9BC8}" == GUID || "{C028BCA2-9313-4974-A108-34C9E9B5A76E}" == GUID || "{3AB16D50-8A8A-421A-8E5A-06BB0309A9AE}" == GUID || "{3A740150-4B77-43BC-B699-24FCF147979A}" == GUID || "{BDBCCD50-7954-4878-A88F-69C27EDBAD40}" == GUID || "{1C181141-0CB8-4353-AC32-A0C12C1D445D}" == GUID)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Runs two independent checks, and either can hide the item. The first list applies unless
        /// the level is "fullacc" (index 6) and the second unless it is "fullfull" (index 5). With
        /// the default empty Documentation both lists apply. Example: an id found only in the
        /// second list returns false for "fullfull" but true for "fullacc", because the first check
        /// finds no match and the second is not skipped.
        /// </summary>
        public override bool SetNotVisibleForAuditorFull(string GUID, [DefaultParameterValue("")]string Documentation)
        {
            if (Documentation != "fullacc")
            {
                if ("{93CF30F4-960D-4C21-B60E-F4877AA9F4D6}" == GUID || "{D9C40206-619A-459A-97BF-635E64591352}" == GUID || "{6B9F2B13-078A-4BB2-B65A-D0CD7DA2F70B}" == GUID || "{8F0ABDA4-E686-4E65-AA0D-DC06C61052D7}" == GUID || "{FF23174C-3F32-4281-A72A-E76EC705FF5A}" == GUID || "{B026C677-30F3-4C20-BF12-20F65BB69932}" == GUID || "{BA123B90-C99A-48D7-A54B-886337D37BEB}" == GUID || "{64A78D24-0532-4A49-B482-06493364EC94}" == GUID || "{3A740150-4B77-43BC-B699-24FCF147979A}" == GUID || "{C028BCA2-9313-4974-A108-34C9E9B5A76E}" == GUID || "{40BD757D-4BAF-418D-AC65-8F3FBCFE8D67}" == GUID || "{BDF32ABE-249C-4F91-9408-7025FE970B72}" == GUID)
                {
                    return true;
                }
            }
            // Reached when the first check did not return. This happens at level "fullacc" or when
            // GUID is absent from the first list.
            if (Documentation != "fullfull")
            {
                // One id appears in both lists, so it is hidden at every level, including
                // "fullacc" and "fullfull".
                if ("{72A5C5C8-4D98-461C-8309-68E74E373FC5}" == GUID || "{137232C8-A4FF-431A-81B1-7A25F56015E2}" == GUID || "{C6AA6E19-E639-490D-B8A4-B64568FAFE9C}" == GUID || "{BDF32ABE-249C-4F91-9408-7025FE970B72}" == GUID || "{BDBCCD50-7954-4878-A88F-69C27EDBAD40}" == GUID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Hides any GUID in the list unless the level is "fullacc". At "fullacc" nothing is hidden
        /// by this method.
        /// </summary>
        public override bool SetNotVisibleForAuditorLimited(string GUID, [DefaultParameterValue("")]string Documentation)
        {
            if (Documentation != "fullacc")
            {
                if ("{87A46439-2DE1-4F76-A7DD-438A9B53A601}" == GUID || "{B6D95957-1371-4A6E-8EF5-833ADCE33FC9}" == GUID || "{ACE7BD0C-A098-43BF-AAD9-453706349263}" == GUID || "{BBFC27C6-7C3E-4AD0-A122-E31A8F46E19B}" == GUID || "{72A5C5C8-4D98-461C-8309-68E74E373FC5}" == GUID || "{137232C8-A4FF-431A-81B1-7A25F56015E2}" == GUID || "{C6AA6E19-E639-490D-B8A4-B64568FAFE9C}" == GUID || "{97588A67-7A27-4482-BC74-EEBDE72066C9}" == GUID || "{19F99288-442A-4C57-B34A-FA73E494E9FF}" == GUID || "{BA123B90-C99A-48D7-A54B-886337D37BEB}" == GUID || "{64A78D24-0532-4A49-B482-06493364EC94}" == GUID || "{3A740150-4B77-43BC-B699-24FCF147979A}" == GUID || "{93CF30F4-960D-4C21-B60E-F4877AA9F4D6}" == GUID || "{D9C40206-619A-459A-97BF-635E64591352}" == GUID || "{6B9F2B13-078A-4BB2-B65A-D0CD7DA2F70B}" == GUID || "{8F0ABDA4-E686-4E65-AA0D-DC06C61052D7}" == GUID || "{FF23174C-3F32-4281-A72A-E76EC705FF5A}" == GUID || "{BDF32ABE-249C-4F91-9408-7025FE970B72}" == GUID || "{B06352EC-82C4-46BB-B079-2904C5A9C494}" == GUID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same pattern as the limited variant but with its own id list. It returns false for every
        /// GUID at level "fullacc" and for any id not in the list.
        /// </summary>
        public override bool SetNotVisibleForAuditorMinimal(string GUID, [DefaultParameterValue("")]string Documentation)
        {
            if (Documentation != "fullacc")
            {
                if ("{E2B6750B-6AE6-4E18-A3B2-09C08BD51874}" == GUID || "{331D0140-0110-432F-9140-B44B06D00EAC}" == GUID || "{40BD757D-4BAF-418D-AC65-8F3FBCFE8D67}" == GUID || "{08924B40-C25F-4175-A0D5-FBD70D6F56C3}" == GUID || "{D0DEFB63-C192-4046-9D14-A0E8EFCD52B2}" == GUID || "{934C029C-EF26-4523-877C-C7BA5C6F0678}" == GUID || "{29AB966B-F27A-4FE0-8FDD-62912AE772A1}" == GUID || "{D6A63F78-17D6-4E17-8442-11E36AFD1960}" == GUID || "{1C181141-0CB8-4353-AC32-A0C12C1D445D}" == GUID || "{DBD41EE1-AAF6-4123-BC41-88AEF6C465EE}" == GUID || "{3AB16D50-8A8A-421A-8E5A-06BB0309A9AE}" == GUID || "{BDBCCD50-7954-4878-A88F-69C27EDBAD40}" == GUID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Must match the number of cases in AmountOfDocumentationId, which handles indices 0
        /// through 6.
        /// </summary>
        public override int AmountOfDocumentationCount()
        {
            return 7;
        }

        /// <summary>
        /// Maps a level index to either its stable id, when LanguageIndependentText is true, or its
        /// display text. Index 5 gives "fullfull" or the ISA 805 text. An index outside 0 to 6
        /// matches no case and returns the empty string rather than throwing.
        /// </summary>
        public override string AmountOfDocumentationId(int I, bool LanguageIndependentText)
        {
            string Result;
            Result = "";
            // The stable ids are the strings the SetNotVisible methods compare against, so
            // renaming one would change which items those methods hide.
            if (LanguageIndependentText)
            {
                switch (I)
                {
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

                    case 3:
                    {
                        Result = "fullmin";
                        break;
                    }

                    case 4:
                    {
                        Result = "fulllim";
                        break;
                    }

                    case 5:
                    {
                        Result = "fullfull";
                        break;
                    }

                    case 6:
                    {
                        Result = "fullacc";
                        break;
                    }
                }
            }
            else
            {
                switch (I)
                {
                    case 0:
                    {
                        Result = "Minimal dokumentasjon for foretak uten særlig virksomhet";
                        break;
                    }

                    case 1:
                    {
                        Result = "Begrenset dokumentasjon";
                        break;
                    }

                    case 2:
                    {
                        Result = "Full dokumentasjon";
                        break;
                    }

                    case 3:
                    {
                        Result = "Avtalte kontrollhandlinger, ISRS 4400";
                        break;
                    }

                    case 4:
                    {
                        Result = "Forenklet revisjonskontroll av regnskaper ISRE 2400";
                        break;
                    }

                    case 5:
                    {
                        Result = "Revisjon av deler av regnskapet, ISA 805";
                        break;
                    }

                    case 6:
                    {
                        Result = "Utarbeidelse av årsregnskap og ligningspapirer, ISRS 4410";
                        break;
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Adds no Norwegian-specific lookup. The reverse mapping from id to index is left entirely
        /// to the base class.
        /// </summary>
        public override int AmountOfDocumentationIdToIndex(string LanguageIndependentText)
        {
            return base.AmountOfDocumentationIdToIndex(LanguageIndependentText);
        }

        /// <summary>
        /// Returns 1 when ShowAptaOption is true and 0 otherwise, so at most index 0 is a valid
        /// option index.
        /// </summary>
        public override int AuditorDocumentationOptionCount()
        {
            if (ShowAptaOption())
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        public override MvDocumentationGuideUnit.TDocumentationOption AuditorDocumentationOption(int I)
        {
            MvDocumentationGuideUnit.TDocumentationOption Result;
            Result = MvDocumentationGuideUnit.TDocumentationOption.doUseAptaDocumentation;
            if (I == 0)
            {
                // The repeated I == 0 test is always true inside this branch, so only
                // ShowAptaOption decides between returning and throwing.
                if (ShowAptaOption() && I == 0)
                {
                    Result = MvDocumentationGuideUnit.TDocumentationOption.doUseAptaDocumentation;
                }
                else
                {
                    throw new Exception("Internal error: TNorCountrySpecific.AuditorDocumentationOption");
                }
            }
            return Result;
        }

        /// <summary>
        /// Derived from the count, so the options are shown exactly when ShowAptaOption reports
        /// true.
        /// </summary>
        public override bool ShowAuditorDocumentationOptions()
        {
            return AuditorDocumentationOptionCount() > 0;
        }

        /// <summary>
        /// Passes the application storage unit straight to the base constructor. This class
        /// initialises no state of its own.
        /// </summary>
        public TNorCountrySpecific(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) : base(AppStorageUnit)
        {
        }
        #endregion
    }
}
