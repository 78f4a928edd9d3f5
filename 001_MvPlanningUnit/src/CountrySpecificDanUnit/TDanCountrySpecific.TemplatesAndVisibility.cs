/*
 * Supplies one country's settings to the planning unit: the navigation items for a multi-year
 * graph section and a transaction test, the allowed and default template types and files, and
 * rules that hide items by GUID depending on the documentation level. The two static builders
 * create form items and pass each one through SetAmountOfDocumentation with a set of
 * documentation-amount flags, then attach the returned item to a parent with AddModel. The
 * overrides keep no state. Each visibility check compares the GUID against fixed string literals,
 * and the auditor checks also read a Documentation code such as "fullacc", "fulladd", "fullfull"
 * or "fulllim".
 */
using Borland.Delphi;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi.Classes;
using Borland.Delphi.Units;
using PrivaRel;
using CountrySpecificBaseUnit;
using CyveviaSystemTypes;
using MvAptaTestUnit;
using MvDiagram_AnalysisUnit;
using MvModelUnit;
using MvNavigationTreeUnit;
using ReSimpleTypesUnit;
using StructuredInfoUnit;

namespace CountrySpecificDanUnit
{
  public partial class TDanCountrySpecific : TBaseCountrySpecific
  {
    /// <summary>
    /// Builds a head item of type itPreview and attaches four itModule diagram items to it, in the
    /// order graph1 to graph4. The head and all four children get all eight documentation-amount
    /// flags, so the section is tagged for every level. Returns the head item as returned by
    /// SetAmountOfDocumentation.
    /// </summary>
    public static TItemMd CreateAndGetGraphsConclusion()
    {
      TItemMd Result = null;

      // The head is built on the analysis-head model class with its first boolean set to true. The
      // children below use the plain analysis model class with that boolean false.
      Result = SetAmountOfDocumentation(TDanCountrySpecific.MetaClass.Instance, new TMvFormItemMd(TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_AnalysisHead_Model.MetaClass.Instance), "graph-conclusion-head", "Flerårsdiagram", 1499, "{6115DF3C-361D-4757-8F3D-618AA9BA3209}", true, false, TItemType.itPreview, true, TVisible.Visible), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Add | TAmountOfDocumentationSet.amFull_Acc);

      TItemMd LItemMd = null;
      LItemMd = SetAmountOfDocumentation(TDanCountrySpecific.MetaClass.Instance, new TMvFormItemMd(TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.MetaClass.Instance), "graph1-conclusion", "Resultaträkning rullande 12 månader", 1486, "{199A0586-C908-4856-957C-CABD65FBB25F}", false, false, TItemType.itModule, true, TVisible.Visible), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Add | TAmountOfDocumentationSet.amFull_Acc);
      // Each child is attached through the Result returned by SetAmountOfDocumentation, not
      // through the object passed to it, so children go onto whatever item that call hands back.
      Result.AddModel(LItemMd, true);

      LItemMd = SetAmountOfDocumentation(TDanCountrySpecific.MetaClass.Instance, new TMvFormItemMd(TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.MetaClass.Instance), "graph2-conclusion", "Bruttovinst i procent rullande 12 månader", 1487, "{EA38B791-BDA0-466B-96BD-2107810E512E}", false, false, TItemType.itModule, true, TVisible.Visible), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Add | TAmountOfDocumentationSet.amFull_Acc);
      Result.AddModel(LItemMd, true);

      LItemMd = SetAmountOfDocumentation(TDanCountrySpecific.MetaClass.Instance, new TMvFormItemMd(TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.MetaClass.Instance), "graph3-conclusion", "Likviditet", 1488, "{1456CEB4-EA0F-4E5D-B630-083786CC7B14}", false, false, TItemType.itModule, true, TVisible.Visible), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Add | TAmountOfDocumentationSet.amFull_Acc);
      Result.AddModel(LItemMd, true);

      LItemMd = SetAmountOfDocumentation(TDanCountrySpecific.MetaClass.Instance, new TMvFormItemMd(TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.MetaClass.Instance), "graph4-conclusion", "Resultatuppföljning", 1489, "{0580AE39-CAE4-43B6-95F3-1881D3869481}", false, false, TItemType.itModule, true, TVisible.Visible), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Add | TAmountOfDocumentationSet.amFull_Acc);
      Result.AddModel(LItemMd, true);

      return Result;
    }

    /// <summary>
    /// Creates one transaction-analysis test item and adds it under ParentItemMd, which must not be
    /// null. Unlike the graph items, it gets only four flags: amLimited, amFull, amFull_Full and
    /// amFull_Add. It is then passed through SetAptaDocumentationDependent before AddModel, so the
    /// item that is attached is the one returned by that wrapper.
    /// </summary>
    public static void AddAptaTestToItemMd(TItemMd ParentItemMd)
    {
      ParentItemMd.AddModel(SetAptaDocumentationDependent(TDanCountrySpecific.MetaClass.Instance, SetAmountOfDocumentation(TDanCountrySpecific.MetaClass.Instance, new TMvFormItemMd(TMd.ClassName(MvAptaTestUnit.TMvAptaTestModel.MetaClass.Instance), "apta-test", "Transaktionsanalyse - test af posteringer", 1485, "{4EBE44A8-E938-433C-9069-1461104F8648}", false, false, TItemType.itModule, true, TVisible.Visible), TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Add), true), true);
    }

    public override TTemplateTypes PossibleWpTemplateTypes()
    {
      // Work papers allow both template families. The value is a flag set, and the audit-step
      // override below returns the same set.
      return TTemplateTypes.ttARL_RS | TTemplateTypes.ttISA;
    }

    public override TTemplateTypes PossibleAuditStepTemplateTypes()
    {
      return TTemplateTypes.ttARL_RS | TTemplateTypes.ttISA;
    }

    /// <summary>
    /// Always returns true with type ttARL_RS, so callers always get a default archive and never
    /// fall back to another choice here.
    /// </summary>
    public override bool GetDefaultWpTemplateArchive(out string FilePath, out TTemplateType TemplateType)
    {
      bool Result = false;

      TemplateType = TTemplateType.ttARL_RS;
      // The file name is appended to ProgramPath with no separator added, so ProgramPath must
      // already end with one.
      FilePath = TMEPGlobal.GetInstance().ProgramPath + @"WWSystem.001";
      Result = true;

      return Result;
    }

    public override string GetDefaultAuditStepTemplateFileName()
    {
      string Result = null;

      // Uses the folder of the running executable, with a trailing backslash guaranteed, then
      // appends the file name. For example, an executable at C:\App\Prog.exe gives
      // C:\App\StdAuditTemplateIsa.dat.
      Result = Borland.Vcl.Units.SysUtils.IncludeTrailingBackslash(Borland.Vcl.Units.SysUtils.ExtractFilePath(Borland.Vcl.Units.Forms.Application.ExeName)) + @"StdAuditTemplateIsa.dat";

      return Result;
    }

    /// <summary>
    /// Documentation is ignored here. The result is true exactly when GUID equals one of the
    /// literals below.
    /// </summary>
    public override bool SetNotVisibleAccountantLess(string GUID, string Documentation = "")
    {
      bool Result = false;

      // The comparison is exact, ordinal string equality, so braces and upper-case hex digits must
      // match. A lower-case or brace-less GUID for the same item returns false.
      if (GUID == "{4B7ADA47-0B5C-438B-8E6F-7353E9E21123}" || GUID == "{D0DEFB63-C192-4046-9D14-A0E8EFCD52B2}" ||
          GUID == "{87A46439-2DE1-4F76-A7DD-438A9B53A601}" || GUID == "{2584CBFB-0729-415C-895F-66D5A01D16AB}" ||
          GUID == "{BB1ADF6A-966D-4D4D-B69D-6BCEFD7F73B4}" || GUID == "{DBD41EE1-AAF6-4123-BC41-88AEF6C465EE}" ||
          GUID == "{412C38C8-DF40-4D0C-BC98-1F8C8B5801E9}" || GUID == "{453A6452-E481-44B8-BA9C-0DB3BE7FE162}" ||
          GUID == "{DDE224D1-5B43-4D9C-AAE9-9F90CD856DBF}" || GUID == "{40BD757D-4BAF-418D-AC65-8F3FBCFE8D67}" ||
          GUID == "{D0DEFB63-C192-4046-9D14-A0E8EFCD52B2}" || GUID == "{934C029C-EF26-4523-877C-C7BA5C6F0678}" ||
          GUID == "{29AB966B-F27A-4FE0-8FDD-62912AE772A1}" || GUID == "{D6A63F78-17D6-4E17-8442-11E36AFD1960}" ||
          GUID == "{DBD41EE1-AAF6-4123-BC41-88AEF6C465EE}" || GUID == "{87A46439-2DE1-4F76-A7DD-438A9B53A601}" ||
          GUID == "{B6D95957-1371-4A6E-8EF5-833ADCE33FC9}" || GUID == "{ACE7BD0C-A098-43BF-AAD9-453706349263}" ||
          GUID == "{BBFC27C6-7C3E-4AD0-A122-E31A8F46E19B}" || GUID == "{72A5C5C8-4D98-461C-8309-68E74E373FC5}" ||
          GUID == "{137232C8-A4FF-431A-81B1-7A25F56015E2}" || GUID == "{19F99288-442A-4C57-B34A-FA73E494E9FF}" ||
          GUID == "{BA123B90-C99A-48D7-A54B-886337D37BEB}" || GUID == "{64A78D24-0532-4A49-B482-06493364EC94}" ||
          GUID == "{87A46439-2DE1-4F76-A7DD-438A9B53A601}" || GUID == "{66AB0C7A-1BFA-4F5F-B883-5E86CCB28E53}" ||
          GUID == "{DBD41EE1-AAF6-4123-BC41-88AEF6C465EE}" || GUID == "{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}" ||
          GUID == "{C6AA6E19-E639-490D-B8A4-B64568FAFE9C}" || GUID == "{A1A2CC75-44C2-47DE-8668-25AE1AA1E3D9}" ||
          GUID == "{6B1063C8-9FC7-4166-928A-5F3693FC2EA2}" || GUID == "{F041CBAF-0562-4B44-A833-99707A6D053A}" ||
          GUID == "{90913752-3B03-422B-AFA0-1E92513E9BC8}" || GUID == "{C028BCA2-9313-4974-A108-34C9E9B5A76E}" ||
          GUID == "{3AB16D50-8A8A-421A-8E5A-06BB0309A9AE}" || GUID == "{A1A2CC75-44C2-47DE-8668-25AE1AA1E3D9}" ||
          GUID == "{1AFF1A04-82C9-40A7-835D-5DB8E7E65569}" || GUID == "{E2B6750B-6AE6-4E18-A3B2-09C08BD51874}" ||
          GUID == "{D0DEFB63-C192-4046-9D14-A0E8EFCD52B2}" || GUID == "{4B69C0E4-8799-4A16-9C77-BC56FDD51DE0}" ||
          GUID == "{934C029C-EF26-4523-877C-C7BA5C6F0678}" || GUID == "{29AB966B-F27A-4FE0-8FDD-62912AE772A1}" ||
          GUID == "{D6A63F78-17D6-4E17-8442-11E36AFD1960}" || GUID == "{19F99288-442A-4C57-B34A-FA73E494E9FF}" ||
          GUID == "{66AB0C7A-1BFA-4F5F-B883-5E86CCB28E53}" || GUID == "{DBD41EE1-AAF6-4123-BC41-88AEF6C465EE}" ||
          GUID == "{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}" || GUID == "{445C7733-B13B-49FC-B6DA-447E7C66E8C3}" ||
          GUID == "{BDF32ABE-249C-4F91-9408-7025FE970B72}" || GUID == "{8B4F301B-8736-4BB4-A505-897B71739BE5}" ||
          GUID == "{3A740150-4B77-43BC-B699-24FCF147979A}")
      {
        Result = true;
      }
      else
      {
        Result = false;
      }

      return Result;
    }

    /// <summary>
    /// Hides items in full auditor documentation through two ordered GUID lists. Afterwards two
    /// single-GUID exceptions can force the result back to false. An empty Documentation counts as
    /// none of the named codes.
    /// </summary>
    public override bool SetNotVisibleForAuditorFull(string GUID, string Documentation = "")
    {
      bool Result = false;

      // The first list applies unless Documentation is "fullacc" or "fulladd". For example, GUID
      // {C028BCA2-...} gives true with Documentation "" but false with "fulladd", because that
      // GUID is not in the second list either.
      if ((Documentation != "fullacc" && Documentation != "fulladd") &&
          (GUID == "{93CF30F4-960D-4C21-B60E-F4877AA9F4D6}" ||
           GUID == "{D9C40206-619A-459A-97BF-635E64591352}" || GUID == "{6B9F2B13-078A-4BB2-B65A-D0CD7DA2F70B}" ||
           GUID == "{8F0ABDA4-E686-4E65-AA0D-DC06C61052D7}" || GUID == "{FF23174C-3F32-4281-A72A-E76EC705FF5A}" ||
           GUID == "{B026C677-30F3-4C20-BF12-20F65BB69932}" || GUID == "{BA123B90-C99A-48D7-A54B-886337D37BEB}" ||
           GUID == "{64A78D24-0532-4A49-B482-06493364EC94}" || GUID == "{3A740150-4B77-43BC-B699-24FCF147979A}" ||
           GUID == "{A1A2CC75-44C2-47DE-8668-25AE1AA1E3D9}" ||
           GUID == "{BDF32ABE-249C-4F91-9408-7025FE970B72}" ||
           GUID == "{C028BCA2-9313-4974-A108-34C9E9B5A76E}"))
      {
        Result = true;
      }
      else if (Documentation != "fullfull" &&
          (GUID == "{72A5C5C8-4D98-461C-8309-68E74E373FC5}" ||
           GUID == "{137232C8-A4FF-431A-81B1-7A25F56015E2}" || GUID == "{A1A2CC75-44C2-47DE-8668-25AE1AA1E3D9}" ||
           GUID == "{E2B6750B-6AE6-4E18-A3B2-09C08BD51874}" ||
           GUID == "{D0DEFB63-C192-4046-9D14-A0E8EFCD52B2}" ||
           GUID == "{4B69C0E4-8799-4A16-9C77-BC56FDD51DE0}" ||
           GUID == "{934C029C-EF26-4523-877C-C7BA5C6F0678}" ||
           GUID == "{29AB966B-F27A-4FE0-8FDD-62912AE772A1}" ||
           GUID == "{D6A63F78-17D6-4E17-8442-11E36AFD1960}" ||
           GUID == "{19F99288-442A-4C57-B34A-FA73E494E9FF}" ||
           GUID == "{66AB0C7A-1BFA-4F5F-B883-5E86CCB28E53}" ||
           GUID == "{DBD41EE1-AAF6-4123-BC41-88AEF6C465EE}" ||
           GUID == "{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}" ||
           GUID == "{445C7733-B13B-49FC-B6DA-447E7C66E8C3}" ||
           GUID == "{1AFF1A04-82C9-40A7-835D-5DB8E7E65569}" ||
           GUID == "{BDF32ABE-249C-4F91-9408-7025FE970B72}" ||
           GUID == "{8B4F301B-8736-4BB4-A505-897B71739BE5}" ||
           GUID == "{C6AA6E19-E639-490D-B8A4-B64568FAFE9C}"))
      {
        // The second list applies for any code except "fullfull". It is reached only when the
        // first branch did not fire. For example, {72A5C5C8-...} gives true for "fulllim" and
        // false for "fullfull". A GUID in both lists, such as {A1A2CC75-...}, is hidden under
        // "fullacc" through this branch and under "fullfull" through the first.
        Result = true;
      }
      else
      {
        Result = false;
      }

      // These overrides run after both branches and can only clear the result. {BDF32ABE-...} is
      // in both lists, so without this check it would be hidden under "fulllim".
      if (Documentation == "fulllim")
      {
        if (GUID == "{BDF32ABE-249C-4F91-9408-7025FE970B72}")
        {
          Result = false;
        }
      }

      // {19F99288-...} matches the second list under "fulladd". This check is what keeps it
      // visible at that level.
      if (Documentation == "fulladd")
      {
        if (GUID == "{19F99288-442A-4C57-B34A-FA73E494E9FF}")
        {
          Result = false;
        }
      }

      return Result;
    }

    /// <summary>
    /// With Documentation "fullacc" the result is always false and the GUID is never examined. For
    /// any other code, including the default "", the result is true exactly when GUID is one of the
    /// literals listed.
    /// </summary>
    public override bool SetNotVisibleForAuditorLimited(string GUID, string Documentation = "")
    {
      bool Result = false;

      if (Documentation != "fullacc")
      {
        // This is the same exact, case-sensitive string comparison as the other checks. A GUID
        // listed more than once changes nothing, since the conditions are joined by OR.
        if (GUID == "{87A46439-2DE1-4F76-A7DD-438A9B53A601}" ||
            GUID == "{B6D95957-1371-4A6E-8EF5-833ADCE33FC9}" || GUID == "{ACE7BD0C-A098-43BF-AAD9-453706349263}" ||
            GUID == "{BBFC27C6-7C3E-4AD0-A122-E31A8F46E19B}" || GUID == "{72A5C5C8-4D98-461C-8309-68E74E373FC5}" ||
            GUID == "{137232C8-A4FF-431A-81B1-7A25F56015E2}" || GUID == "{C6AA6E19-E639-490D-B8A4-B64568FAFE9C}" ||
            GUID == "{97588A67-7A27-4482-BC74-EEBDE72066C9}" || GUID == "{19F99288-442A-4C57-B34A-FA73E494E9FF}" ||
            GUID == "{BA123B90-C99A-48D7-A54B-886337D37BEB}" || GUID == "{64A78D24-0532-4A49-B482-06493364EC94}" ||
            GUID == "{A1A2CC75-44C2-47DE-8668-25AE1AA1E3D9}" ||
            GUID == "{934C029C-EF26-4523-877C-C7BA5C6F0678}" ||
            GUID == "{E2B6750B-6AE6-4E18-A3B2-09C08BD51874}" ||
            GUID == "{D0DEFB63-C192-4046-9D14-A0E8EFCD52B2}" ||
            GUID == "{4B69C0E4-8799-4A16-9C77-BC56FDD51DE0}" ||
            GUID == "{934C029C-EF26-4523-877C-C7BA5C6F0678}" ||
            GUID == "{29AB966B-F27A-4FE0-8FDD-62912AE772A1}" ||
            GUID == "{D6A63F78-17D6-4E17-8442-11E36AFD1960}" ||
            GUID == "{19F99288-442A-4C57-B34A-FA73E494E9FF}" ||
            GUID == "{66AB0C7A-1BFA-4F5F-B883-5E86CCB28E53}" ||
            GUID == "{DBD41EE1-AAF6-4123-BC41-88AEF6C465EE}" ||
            GUID == "{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}" ||
            GUID == "{445C7733-B13B-49FC-B6DA-447E7C66E8C3}" ||
            GUID == "{3A740150-4B77-43BC-B699-24FCF147979A}")
        {
          Result = true;
        }
      }

      return Result;
    }
  }
}
