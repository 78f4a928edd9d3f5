/*
 * Supplies the overrides of the base country-specific hooks: help ids for forms, the seven status
 * buttons and their short codes, page-group membership for reports, materiality and documentation
 * defaults, and lookups on the audit report model. It also holds static builders that add an
 * analysis head, an import-control command and two diagram subtrees to a navigation item tree.
 * GetNumberOfStatusButtons and GetStatusButtonProperties work as a pair, and GetStatusAsString has
 * a case for every status the buttons can set. GetFormHelpId and IsFormInPageGroup only read their
 * arguments. The audit report methods go through the instance's FAppStorageUnit. The builders wrap
 * each new item in SetAmountOfDocumentation on the class singleton before they attach it.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using MvModelUnit;
using MvRoutineDescriptionUnit;
using MvCompanyDescriptionUnit;
using MvDescriptionListUnit;
using MvIncommingBalanceUnit;
using MvSummaryReviewUnit;
using MvWorkPaperUnit;
using CompDataUnit;
using MvNavigationTreeUnit;
using MvAuditStepModelsUnit;
using CountrySpecificBaseUnit;
using ReTypes;
using AuditAppRes;
using AuditReportNorDocumentUnit;
using MvViewUnit;
using AuditReportNorFrameUnit;
using MvDocumentationGuideUnit;
using MvAnalysisHeadUnit;
using MvDiagram_AnalysisUnit;

namespace CountrySpecificNorUnit
{
  public partial class TNorCountrySpecific : TBaseCountrySpecific
  {
    /// <summary>
    /// Picks a help id into NewValue. When FormMd is non-null the model's type decides; when it is
    /// null, GuiClassName decides. If nothing matched, NewValue is still empty and the whole call
    /// goes to base.GetFormHelpId, which then sets both the out value and the result. Any match
    /// returns true.
    /// </summary>
    public override bool GetFormHelpId(TMd FormMd, string GuiClassName, int ExtraState,
                                       out string NewValue)
    {
      // The empty string is the "no match" marker tested at the end, so every path that sets
      // nothing falls through to the base class.
      NewValue = "";
      if (FormMd != null)
      {
        // A model is handled by the first `is` test it passes. In the nested chains below, the
        // order of the tests therefore decides which id a model gets when its class derives from
        // another listed class.
        if (FormMd is TMvWorkPaperModel)
        {
          {
            // Only bit 0 of ExtraState counts here. ExtraState 1 or 3 gives the balance id, and 0
            // or 2 gives the result id.
            if ((ExtraState & 1) != 0)
                NewValue = "WorkPaperBalance_MONITOR";
            else
                NewValue = "WorkPaperResult_MONITOR";
          }
        }
        else if (FormMd is TMvRoutineDescription_Model)
        {
          {
            // WStrCmp returns 0 on equality. Only the Id "IT-PROCESS" maps to a fixed id. Any
            // other Id is spliced into the id, so Id "SALES" gives
            // "RoutineDescription_SALES_MONITOR".
            if (Borland.Delphi.Units.System.WStrCmp(FormMd.Id, "IT-PROCESS") == 0)
                NewValue = "IT_PROCESS";
            else
                NewValue = "RoutineDescription_" + FormMd.Id + "_MONITOR";
          }
        }
        else if (FormMd is TMvCompanyDescriptionModel)
        {
          {
            // A company-description model that matches none of these subtypes leaves NewValue
            // empty, so the base class answers for it.
            if (FormMd is TAI_SummaryJudgement)
                NewValue = "VestedInterest_MONITOR";
            else if (FormMd is TAI_VestedInterest)
                NewValue = "VestedInterest_MONITOR";
            else if (FormMd is TAI_InternalScrutiny)
                NewValue = "InternalScrutiny_MONITOR";
            else if (FormMd is TAI_PartnerStanding)
                NewValue = "PartnerStanding_MONITOR";
            else if (FormMd is TAI_Friendship)
                NewValue = "Friendship_MONITOR";
            else if (FormMd is TAI_Fright)
                NewValue = "Fright_MONITOR";
            else if (FormMd is TAI_SelfInterest)
                NewValue = "SelfInterest_MONITOR";
            else if (FormMd is TAI_Other)
                NewValue = "Other_MONITOR";
          }
        }
        else if (FormMd is TMvIncommingBalanceModel)
        {
          {
            // Every incoming-balance model gets the same id, whatever its subtype.
            NewValue = "IncommingBalance_MONITOR";
          }
        }
        else if (FormMd is TMvSummaryReviewModel)
        {
          {
            // The one-model subtype is tested first. Every other summary review model shares the
            // general id.
            if (FormMd is TMvSummaryReviewOneModel)
                NewValue = "SummaryReviewOne_MONITOR";
            else
                NewValue = "SummaryReview_MONITOR";
          }
        }
      }
      else
      {
        // Without a model, only these two frame class names are recognised. Any other class name,
        // including an empty one, is passed to the base class.
        if (Borland.Delphi.Units.System.WStrCmp(GuiClassName,
                                               "TAccountsBalancesFrame") == 0)
            NewValue = "AccountsBalances_MONITOR";
        else if (Borland.Delphi.Units.System.WStrCmp(GuiClassName, "TReRowManagerFrame") ==
                 0)
            NewValue = "Accountsection_MONITOR";
      }
      // An empty result hands the decision, including the final NewValue, to the base
      // implementation. A non-empty one is kept as is.
      if (Borland.Delphi.Units.System.WStrCmp(NewValue, "") == 0)
          return base.GetFormHelpId(FormMd, GuiClassName, ExtraState,
                                    out NewValue);
      else
          return true;
    }

    /// <summary>
    /// Always false, whatever the state of the instance.
    /// </summary>
    public override bool UseEstimationInErrorOnPosts()
    {
      return false;
    }

    /// <summary>
    /// The count of 7 must match the cases 0 to 6 in GetStatusButtonProperties. An index beyond
    /// those cases would get no status or hint.
    /// </summary>
    public override int GetNumberOfStatusButtons()
    {
      return 7;
    }

    /// <summary>
    /// Fills in status, hint and width for one button index. Width is set for every index. An index
    /// outside 0 to 6 leaves WhenStatus and Hint exactly as the caller passed them, because they
    /// are ref parameters and no default case exists.
    /// </summary>
    public override void GetStatusButtonProperties(int IndexOfButton,
                                                   ref TWhenStatus WhenStatus,
                                                   ref string Hint, ref int Width)
    {
      // Every button gets the same width, whatever its index.
      Width = 43;
      // The case order fixes the button order, left to right by index. Each status set here has a
      // matching case in GetStatusAsString, which throws for statuses it does not list.
      switch (IndexOfButton)
      {
        case 0:
        {
            WhenStatus = TWhenStatus.wsNoRemark;
            Hint = "Sett status \"Uten Anmerkning\"";
          }
          break;
        case 1:
        {
            WhenStatus = TWhenStatus.wsNotApplicable;
            Hint = "Velg status \"Ikke Aktuelt\"";
          }
          break;
        case 2:
        {
            WhenStatus = TWhenStatus.wsNoAuditAction;
            Hint = "Sett status til \"Ubetydelig feil\"";
          }
          break;
        case 3:
        {
            WhenStatus = TWhenStatus.wsRemark;
            Hint = "Sett status \"anmerkning (Anm)\"";
          }
          break;
        case 4:
        {
            WhenStatus = TWhenStatus.wsToAuditMemo;
            Hint = "Overfør til revisjonsnotat";
          }
          break;
        case 5:
        {
            WhenStatus = TWhenStatus.wsLetterToBoardOfDirectors;
            Hint = "Overfør til brev til ledelse";
          }
          break;
        case 6:
        {
            WhenStatus = TWhenStatus.wsModification;
            Hint = "Modifisert revisjonsberetning (MRB)";
          }
          break;
      }
    }

    /// <summary>
    /// Maps a status to its short code. In the caption form, the character after &amp; is the VCL
    /// accelerator marker. A status without a case raises an exception rather than returning text.
    /// </summary>
    public override string GetStatusAsString(TWhenStatus Status,
                                             [DefaultParameterValue(false)]
                                             bool GetCaptionStr)
    {
      string Temp;
      switch (Status)
      {
        // An unset status yields an empty string, so no code is shown for it.
        case TWhenStatus.wsNotSet:
        {
            Temp = "";
          }
          break;
        case TWhenStatus.wsToAuditMemo:
        {
            Temp = "&RN";
          }
          break;
        case TWhenStatus.wsNoRemark:
        {
            Temp = "&UA";
          }
          break;
        case TWhenStatus.wsNotApplicable:
        {
            Temp = "I/&A";
          }
          break;
        case TWhenStatus.wsNoAuditAction:
        {
            Temp = "U&F";
          }
          break;
        case TWhenStatus.wsRemark:
        {
            Temp = "A&nm";
          }
          break;
        case TWhenStatus.wsYes:
        {
            Temp = "??";
          }
          break;
        case TWhenStatus.wsNo:
        {
            Temp = "??";
          }
          break;
        case TWhenStatus.wsLetterToBoardOfDirectors:
        {
            Temp = "&BTL";
          }
          break;
        case TWhenStatus.wsModification:
        {
            Temp = "&MRB";
          }
          break;
        // Any enum value not listed above, including one added later to TWhenStatus, ends here
        // with an exception.
        default:
        {
            throw new Exception("Status do not exist in TNorCountrySpecific.GetStatusAsString");
          }
      }
      // Unless a caption string is requested, every & is stripped. "I/&A" becomes "I/A" and "&MRB"
      // becomes "MRB". With GetCaptionStr true, the & stays so the caption gets a mnemonic.
      if (!GetCaptionStr)
          Temp = StrUtils.ReplaceStr(Temp, "&", "");
      return Temp;
    }

    /// <summary>
    /// Decides whether a navigation item, or any item above it, belongs to one of the page groups
    /// selected in ReportOptions.Pages. It tests the item's own Id against the selected groups,
    /// then repeats the test on each owner up the tree until one matches.
    /// </summary>
    public override bool IsFormInPageGroup(TItemMd TreeMd,
                                           TOwnReportOptions ReportOptions)
    {
      bool InPageGroup;
      // The loop body runs at least once and reads TreeMd.Id straight away, so TreeMd must be
      // non-null on entry.
      do
      {
        // Each clause reads "group not selected, or Id differs". Their conjunction holds only when
        // no selected group's Id equals TreeMd.Id, and the outer negation turns a single match
        // into true. Example: with pgPageGroup3 set and Id equal to the group-3 Id, that clause is
        // false, so InPageGroup is true. With no group flag set, every clause holds and the result
        // is false at every level. Group 5 accepts either of two ids.
        InPageGroup =
            !(((ReportOptions.Pages &
              TReportIncludePageSet.pgPageGroup1) == 0 ||
             Borland.Delphi.Units.System.WStrCmp(TreeMd.Id,
                                                "{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}")
             !=
             0) &&
            ((ReportOptions.Pages &
              TReportIncludePageSet.pgPageGroup2) == 0 ||
             Borland.Delphi.Units.System.WStrCmp(TreeMd.Id,
                                                "{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}")
             !=
             0) &&
            ((ReportOptions.Pages &
              TReportIncludePageSet.pgPageGroup3) == 0 ||
             Borland.Delphi.Units.System.WStrCmp(TreeMd.Id,
                                                "{B76488B0-B456-4078-8C72-AB91D6C1C3D6}")
             !=
             0) &&
            ((ReportOptions.Pages &
              TReportIncludePageSet.pgPageGroup4) == 0 ||
             Borland.Delphi.Units.System.WStrCmp(TreeMd.Id,
                                                "{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}")
             !=
             0) &&
            ((ReportOptions.Pages &
              TReportIncludePageSet.pgPageGroup5pre) == 0 ||
             Borland.Delphi.Units.System.WStrCmp(TreeMd.Id,
                                                "{978FB9BC-9F78-4829-BFC1-62D2ECA26C89}")
             !=
             0) &&
            ((ReportOptions.Pages &
              TReportIncludePageSet.pgPageGroup5) == 0 ||
             Borland.Delphi.Units.System.WStrCmp(TreeMd.Id,
                                                "{B4224842-8B43-4D38-BEF1-70F556350083}")
             !=
             0 &&
             Borland.Delphi.Units.System.WStrCmp(TreeMd.Id,
                                                "{ABD6BF3C-418B-4213-84BB-05C48B28C8B9}")
             !=
             0) &&
            ((ReportOptions.Pages &
              TReportIncludePageSet.pgPageGroup6) == 0 ||
             Borland.Delphi.Units.System.WStrCmp(TreeMd.Id,
                                                "{639D2AED-33CE-459A-B1EA-9BE5F6A95801}")
             !=
             0) &&
            ((ReportOptions.Pages &
              TReportIncludePageSet.pgPageGroup7) == 0 ||
             Borland.Delphi.Units.System.WStrCmp(TreeMd.Id,
                                                "{DFCC9AAE-049A-4BB1-B9CD-96B143FC77CB}")
             !=
             0) &&
            ((ReportOptions.Pages &
              TReportIncludePageSet.pgPageGroup8) == 0 ||
             Borland.Delphi.Units.System.WStrCmp(TreeMd.Id,
                                                "{CE1689C6-E175-487F-B1F0-7A2B5F1C297D}")
             !=
             0) &&
            ((ReportOptions.Pages &
              TReportIncludePageSet.pgPageGroup9) == 0 ||
             Borland.Delphi.Units.System.WStrCmp(TreeMd.Id,
                                                "{9C59F5DC-1A90-4AAA-92BA-2C46CFD79EDC}")
             !=
             0) &&
            ((ReportOptions.Pages &
              TReportIncludePageSet.pgPageGroup10) == 0 ||
             Borland.Delphi.Units.System.WStrCmp(TreeMd.Id,
                                                "{C98AC448-5B6B-4EB2-9E6B-EE80B175DB99}")
             !=
             0));
        // A match at any level ends the walk at once with true.
        if (InPageGroup)
            break;
        // The walk climbs only while the owner is a TItemMd. A null owner or an owner of another
        // type ends the loop, and the last false is returned. Example: an item whose parent has
        // the group-2 Id, with pgPageGroup2 set, gives false on the first pass and true on the
        // second.
        if (TreeMd.Owner != null && TreeMd.Owner is TItemMd)
            TreeMd = (TItemMd) TreeMd.Owner;
        else
            TreeMd = null;
      } while (!(TreeMd == null));
      return InPageGroup;
    }

    public override bool UseMateriality(TMateriality Materiality)
    {
      // Every materiality level except mtMedium is used.
      return !(Materiality == TMateriality.mtMedium);
    }

    /// <summary>
    /// Together with the next override, this turns the only-risks-on-high-materiality option on by
    /// default and makes it visible.
    /// </summary>
    public override bool SetOnlyRisksOnPostWithHighMaterialityDefaultValue()
    {
      return true;
    }

    public override bool SetOnlyRisksOnPostWithHighMaterialityIsVisible()
    {
      return true;
    }

    /// <summary>
    /// Delegates to the audit report model's static lookup, passing the model singleton and this
    /// instance's storage unit.
    /// </summary>
    public override string GetCurrentAuditReportGuid()
    {
      return
          TMvAuditReportNorModel.GetCurrentAuditReportGuid(TMvAuditReportNorModel.Meta.
                                                           Instance, FAppStorageUnit);
    }

    public override string GetAuditReportSettingsItemMdGuid()
    {
      // A fixed GUID string is returned directly, with no lookup.
      return "{ADC6B2C5-2E49-4834-A0AB-95D39DB235C3}";
    }

    /// <summary>
    /// Henter ut erklæringstype som settes i
    /// TAuditReportNorFrame.GetStatementType
    /// </summary>
    public override string GetAuditReportCationFromGuid(string Guid)
    {
      // The Guid parameter serves only as fallback text. It is never used to find the report.
      TMvAuditReportNorModel AR;
      TRbStatementType ST;
      string Temp = "";
      // Loads the report model for the year string from TCompData.MakeYearsStr(1) and for the
      // model's hard-coded form id, through the same storage unit as GetCurrentAuditReportGuid.
      AR = TMvAuditReportNorModel.GetAuditReportModel(TMvAuditReportNorModel.Meta.
                                                          Instance, FAppStorageUnit, TCompData.MakeYearsStr(1),
                                                      TMvAuditReportNorModel.Meta.
                                                          Instance.HardCodedFormId());
      // When no model is found, the result is the empty string, not the Guid passed in.
      if (AR != null)
      {
        // The statement type comes from the frame's static helper and is then turned into text by
        // the model's converter.
        ST =
            TAuditReportNorFrame.GetStatementType(TAuditReportNorFrame.Meta.Instance,
                                                  AR);
        Temp =
            TMvAuditReportNorModel.StatementTypeToStr(TMvAuditReportNorModel.Meta.
                                                      Instance, ST);
        // The Guid argument is returned only when a model exists but its statement type converts
        // to empty text.
        if (Borland.Delphi.Units.System.WStrCmp(Temp, "") == 0)
            Temp = Guid;
      }
      return Temp;
    }

    public override TDocumentationOptionSet DefaultDocumentationOption()
    {
      // The default documentation option is a single flag: risks are set on account claims.
      return TDocumentationOptionSet.doRisksAreSetOnAccountClaims;
    }

    /// <summary>
    /// Creates the analysis-head form item, allowed at the minimal, limited and full documentation
    /// levels, and attaches it to ParentItemMd. With Insert true it goes in at index 0, ahead of
    /// existing children. Otherwise it is appended. The method returns the item that the parent's
    /// add or insert call returns, cast to TItemMd.
    /// </summary>
    public static TItemMd AddAnalysisHeadItemMd(TItemMd ParentItemMd,
                                                [DefaultParameterValue(false)]
                                                bool Insert)
    {
      TItemMd AnalysisHeadItemMd;
      // SetAmountOfDocumentation returns the item it was given, so the call nests directly inside
      // the add below. The item is built from the analysis head model's class name, the id
      // "Analysis-head", a caption, a number and a GUID.
      AnalysisHeadItemMd =
          SetAmountOfDocumentation(TNorCountrySpecific.Meta.Instance,
                                   new TMvFormItemMd(TMd.ClassName(TMvAnalysisHeadModel.Meta.
                                                                   Instance), "Analysis-head",
                                                     "Grunnleggende kontroller", 10746,
                                                     "{4312D252-4D51-44F6-BCD7-4997B6986C88}",
                                                     true, false,
                                                     TItemType.itItem, true,
                                                     TVisible.visAlwaysEnabled),
                                   TAmountOfDocumentationSet.amMinimal |
                                   TAmountOfDocumentationSet.amLimited |
                                   TAmountOfDocumentationSet.amFull);
      // The cast will throw if InsertModel or AddModel returns something that is not a TItemMd,
      // because a plain cast is used here.
      if (Insert)
          return (TItemMd) ParentItemMd.InsertModel(0, AnalysisHeadItemMd, true);
      else
          return (TItemMd) ParentItemMd.AddModel(AnalysisHeadItemMd, true);
    }

    /// <summary>
    /// Appends a command item that names the "ShowImportControlView" command. It is allowed at the
    /// same three documentation levels as the analysis head. Nothing is returned, so callers cannot
    /// reach the new item through this method.
    /// </summary>
    public static void AddImportControlToItemMd(TItemMd ParentItemMd)
    {
      TItemMd ImportControlItemMd;
      // A TCommandItemMd is created here, not a form item. It carries its command name, caption,
      // item type and GUID in its own constructor order, followed by three false flags.
      ImportControlItemMd =
          SetAmountOfDocumentation(TNorCountrySpecific.Meta.Instance,
                                   new TCommandItemMd("ShowImportControlView",
                                                      "Transaksjonsanalyse",
                                                      TItemType.itCommand,
                                                      "{7F96102D-8FBB-473F-8370-63F629B93EC0}",
                                                      false, false, false),
                                   TAmountOfDocumentationSet.amMinimal |
                                   TAmountOfDocumentationSet.amLimited |
                                   TAmountOfDocumentationSet.amFull);
      // The item is always appended, never inserted, so it lands after any existing children of
      // ParentItemMd.
      ParentItemMd.AddModel(ImportControlItemMd, true);
    }

    /// <summary>
    /// Builds a two-level subtree under ParentItemMd: a diagram head item with four diagram command
    /// items beneath it. Children are added in the order shown, so graph1 comes first.
    /// </summary>
    public static void AddGraphsToItemMd(TItemMd ParentItemMd)
    {
      TItemMd GraphHeadItemMd;
      // Only the head is also passed through SetAptaDocumentationDependent with true; its children
      // are not. The head and every child are allowed at all seven documentation levels, including
      // the four amFull_ variants. `as` yields null if AddModel returns a non-TItemMd, and the
      // following AddModel calls would then throw.
      GraphHeadItemMd = ParentItemMd.AddModel(SetAptaDocumentationDependent(
                                    TNorCountrySpecific.Meta.Instance,
                                    SetAmountOfDocumentation(TNorCountrySpecific.Meta.
                                                             Instance,
                                                             new TMvFormItemMd(TMd.ClassName(TMvDiagram_AnalysisHead_Model.
                                                                               Meta.Instance),
                                                                     "graph-head",
                                                                     "Flerårsdiagram",
                                                                     1499,
                                                                     "{470771ED-C640-4FB8-A3CE-0DEFDF94D026}",
                                                                     true, false,
                                                                     TItemType.itItem,
                                                                     true,
                                                                     TVisible.
                                                                         visAlwaysEnabled),
                                                             TAmountOfDocumentationSet.
                                                                 amMinimal |
                                                             TAmountOfDocumentationSet.
                                                                 amLimited |
                                                             TAmountOfDocumentationSet.
                                                                 amFull |
                                                             TAmountOfDocumentationSet.
                                                                 amFull_Min |
                                                             TAmountOfDocumentationSet.
                                                                 amFull_Lim |
                                                             TAmountOfDocumentationSet.
                                                                 amFull_Full |
                                                             TAmountOfDocumentationSet.
                                                                 amFull_Acc),
                                    true), true) as TItemMd;
      // First child. Each child uses the diagram analysis model class, item type itCommand, and
      // its own id (graph1 to graph4), number and GUID.
      GraphHeadItemMd.AddModel(SetAmountOfDocumentation(TNorCountrySpecific.Meta.Instance,
                                          new TMvFormItemMd(TMd.ClassName(TMvDiagram_Analysis_Model.
                                                            Meta.Instance), "graph1",
                                                  "Resultaträkning rullande 12 månader",
                                                  1486,
                                                  "{FF7E1F28-5AB3-44BB-A0E0-EACAD0E5FC0C}",
                                                  false, false,
                                                  TItemType.itCommand, true,
                                                  TVisible.visAlwaysEnabled),
                                          TAmountOfDocumentationSet.amMinimal |
                                          TAmountOfDocumentationSet.amLimited |
                                          TAmountOfDocumentationSet.amFull |
                                          TAmountOfDocumentationSet.amFull_Min |
                                          TAmountOfDocumentationSet.amFull_Lim |
                                          TAmountOfDocumentationSet.amFull_Full |
                                          TAmountOfDocumentationSet.amFull_Acc), true);
      // Second child. It has the same shape as the first and differs only in id, caption, number
      // and GUID.
      GraphHeadItemMd.AddModel(SetAmountOfDocumentation(TNorCountrySpecific.Meta.Instance,
                                          new TMvFormItemMd(TMd.ClassName(TMvDiagram_Analysis_Model.
                                                            Meta.Instance), "graph2",
                                                  "Bruttovinst i procent rullande 12 månader",
                                                  1487,
                                                  "{1C24E7D7-43D8-4634-9F1F-4B5F0E0F96AA}",
                                                  false, false,
                                                  TItemType.itCommand, true,
                                                  TVisible.visAlwaysEnabled),
                                          TAmountOfDocumentationSet.amMinimal |
                                          TAmountOfDocumentationSet.amLimited |
                                          TAmountOfDocumentationSet.amFull |
                                          TAmountOfDocumentationSet.amFull_Min |
                                          TAmountOfDocumentationSet.amFull_Lim |
                                          TAmountOfDocumentationSet.amFull_Full |
                                          TAmountOfDocumentationSet.amFull_Acc), true);
      // Third child, built like the others and appended after graph2.
      GraphHeadItemMd.AddModel(SetAmountOfDocumentation(TNorCountrySpecific.Meta.Instance,
                                          new TMvFormItemMd(TMd.ClassName(TMvDiagram_Analysis_Model.
                                                            Meta.Instance), "graph3",
                                                  "Likviditet", 1488,
                                                  "{7AFE6CCC-A1F2-42B8-AC1D-B4307DCBFB01}",
                                                  false, false,
                                                  TItemType.itCommand, true,
                                                  TVisible.visAlwaysEnabled),
                                          TAmountOfDocumentationSet.amMinimal |
                                          TAmountOfDocumentationSet.amLimited |
                                          TAmountOfDocumentationSet.amFull |
                                          TAmountOfDocumentationSet.amFull_Min |
                                          TAmountOfDocumentationSet.amFull_Lim |
                                          TAmountOfDocumentationSet.amFull_Full |
                                          TAmountOfDocumentationSet.amFull_Acc), true);
      // Fourth and last child, which closes the subtree. No value is returned.
      GraphHeadItemMd.AddModel(SetAmountOfDocumentation(TNorCountrySpecific.Meta.Instance,
                                          new TMvFormItemMd(TMd.ClassName(TMvDiagram_Analysis_Model.
                                                            Meta.Instance), "graph4",
                                                  "Resultatuppföljning", 1489,
                                                  "{F85D5605-2E95-47BF-82FE-ED53ACA6E600}",
                                                  false, false,
                                                  TItemType.itCommand, true,
                                                  TVisible.visAlwaysEnabled),
                                          TAmountOfDocumentationSet.amMinimal |
                                          TAmountOfDocumentationSet.amLimited |
                                          TAmountOfDocumentationSet.amFull |
                                          TAmountOfDocumentationSet.amFull_Min |
                                          TAmountOfDocumentationSet.amFull_Lim |
                                          TAmountOfDocumentationSet.amFull_Full |
                                          TAmountOfDocumentationSet.amFull_Acc), true);
    }

    /// <summary>
    /// Has the same shape as AddGraphsToItemMd, with the same captions, numbers, wrappers and
    /// documentation levels. The head and children differ only in their ids, which carry
    /// "conclusion", and in their GUIDs, so the two subtrees can be told apart by id.
    /// </summary>
    public static void AddGraphsConclusionToItemMd(TItemMd ParentItemMd)
    {
      TItemMd GraphHeadItemMd;
      // As in AddGraphsToItemMd, only this head is marked through SetAptaDocumentationDependent,
      // and a failed `as` cast would leave a null that breaks the child additions below.
      GraphHeadItemMd = ParentItemMd.AddModel(SetAptaDocumentationDependent(
                                    TNorCountrySpecific.Meta.Instance,
                                    SetAmountOfDocumentation(TNorCountrySpecific.Meta.
                                                             Instance,
                                                             new TMvFormItemMd(TMd.ClassName(TMvDiagram_AnalysisHead_Model.
                                                                               Meta.Instance),
                                                                     "graph-conclusion-head",
                                                                     "Flerårsdiagram",
                                                                     1499,
                                                                     "{6115DF3C-361D-4757-8F3D-618AA9BA3209}",
                                                                     true, false,
                                                                     TItemType.itItem,
                                                                     true,
                                                                     TVisible.
                                                                         visAlwaysEnabled),
                                                             TAmountOfDocumentationSet.
                                                                 amMinimal |
                                                             TAmountOfDocumentationSet.
                                                                 amLimited |
                                                             TAmountOfDocumentationSet.
                                                                 amFull |
                                                             TAmountOfDocumentationSet.
                                                                 amFull_Min |
                                                             TAmountOfDocumentationSet.
                                                                 amFull_Lim |
                                                             TAmountOfDocumentationSet.
                                                                 amFull_Full |
                                                             TAmountOfDocumentationSet.
                                                                 amFull_Acc),
                                    true), true) as TItemMd;
      // First conclusion child, graph1-conclusion. The children are appended in this order under
      // the conclusion head.
      GraphHeadItemMd.AddModel(SetAmountOfDocumentation(TNorCountrySpecific.Meta.Instance,
                                          new TMvFormItemMd(TMd.ClassName(TMvDiagram_Analysis_Model.
                                                            Meta.Instance), "graph1-conclusion",
                                                  "Resultaträkning rullande 12 månader",
                                                  1486,
                                                  "{199A0586-C908-4856-957C-CABD65FBB25F}",
                                                  false, false,
                                                  TItemType.itCommand, true,
                                                  TVisible.visAlwaysEnabled),
                                          TAmountOfDocumentationSet.amMinimal |
                                          TAmountOfDocumentationSet.amLimited |
                                          TAmountOfDocumentationSet.amFull |
                                          TAmountOfDocumentationSet.amFull_Min |
                                          TAmountOfDocumentationSet.amFull_Lim |
                                          TAmountOfDocumentationSet.amFull_Full |
                                          TAmountOfDocumentationSet.amFull_Acc), true);
      // Second conclusion child. It keeps the graph2 caption and number but uses its own id and
      // GUID.
      GraphHeadItemMd.AddModel(SetAmountOfDocumentation(TNorCountrySpecific.Meta.Instance,
                                          new TMvFormItemMd(TMd.ClassName(TMvDiagram_Analysis_Model.
                                                            Meta.Instance), "graph2-conclusion",
                                                  "Bruttovinst i procent rullande 12 månader",
                                                  1487,
                                                  "{EA38B791-BDA0-466B-96BD-2107810E512E}",
                                                  false, false,
                                                  TItemType.itCommand, true,
                                                  TVisible.visAlwaysEnabled),
                                          TAmountOfDocumentationSet.amMinimal |
                                          TAmountOfDocumentationSet.amLimited |
                                          TAmountOfDocumentationSet.amFull |
                                          TAmountOfDocumentationSet.amFull_Min |
                                          TAmountOfDocumentationSet.amFull_Lim |
                                          TAmountOfDocumentationSet.amFull_Full |
                                          TAmountOfDocumentationSet.amFull_Acc), true);
      // Third conclusion child, graph3-conclusion, with its own GUID.
      GraphHeadItemMd.AddModel(SetAmountOfDocumentation(TNorCountrySpecific.Meta.Instance,
                                          new TMvFormItemMd(TMd.ClassName(TMvDiagram_Analysis_Model.
                                                            Meta.Instance), "graph3-conclusion",
                                                  "Likviditet", 1488,
                                                  "{1456CEB4-EA0F-4E5D-B630-083786CC7B14}",
                                                  false, false,
                                                  TItemType.itCommand, true,
                                                  TVisible.visAlwaysEnabled),
                                          TAmountOfDocumentationSet.amMinimal |
                                          TAmountOfDocumentationSet.amLimited |
                                          TAmountOfDocumentationSet.amFull |
                                          TAmountOfDocumentationSet.amFull_Min |
                                          TAmountOfDocumentationSet.amFull_Lim |
                                          TAmountOfDocumentationSet.amFull_Full |
                                          TAmountOfDocumentationSet.amFull_Acc), true);
      // Last conclusion child, graph4-conclusion. After it, the conclusion head has four children
      // and the method ends without returning the head.
      GraphHeadItemMd.AddModel(SetAmountOfDocumentation(TNorCountrySpecific.Meta.Instance,
                                          new TMvFormItemMd(TMd.ClassName(TMvDiagram_Analysis_Model.
                                                            Meta.Instance), "graph4-conclusion",
                                                  "Resultatuppföljning", 1489,
                                                  "{0580AE39-CAE4-43B6-95F3-1881D3869481}",
                                                  false, false,
                                                  TItemType.itCommand, true,
                                                  TVisible.visAlwaysEnabled),
                                          TAmountOfDocumentationSet.amMinimal |
                                          TAmountOfDocumentationSet.amLimited |
                                          TAmountOfDocumentationSet.amFull |
                                          TAmountOfDocumentationSet.amFull_Min |
                                          TAmountOfDocumentationSet.amFull_Lim |
                                          TAmountOfDocumentationSet.amFull_Full |
                                          TAmountOfDocumentationSet.amFull_Acc), true);
    }
  } // TNorCountrySpecific
}
