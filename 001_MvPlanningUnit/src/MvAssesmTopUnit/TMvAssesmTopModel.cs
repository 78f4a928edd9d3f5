/*
 * Holds the data model for the assessment top form. PageFactory builds the top panel models:
 * basic, approved-by and the client and auditor sign-and-date models. It adds a conclusion memo, a
 * last-year conclusion and three boolean flags that route the memo into reports. GenerateReport
 * and AddOwnReportData write the memo into reports, keyed by those flag addresses. GetHasData
 * reports whether the memo holds any non-blank text. The static GetAssesmTopModel overloads find
 * the stored model by an address built from year, group string and form id.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

using Borland.Delphi.NI;

using MvViewUnit;

using AuditAppRes.Properties;
using BaseAppStorageUnit;
using MvAssesmTopFrameUnit;

namespace MvAssesmTopUnit
{
  [TUnitName("MvAssesmTopUnit")]
  public partial class TMvAssesmTopModel : AuditFormMdUnit.TAuditFormMd
  {
    /// <summary>
    /// Equals the literal "conclusion-memo" used throughout this class, so both must change
    /// together.
    /// </summary>
    public const string cConclusionMemo = "conclusion-memo";
    /// <summary>
    /// Filled by PageFactory from the customer override message for the item's guide text number.
    /// It is then handed to the top panel as help text.
    /// </summary>
    internal string aHelpText;

    /// <summary>
    /// Always true for this model.
    /// </summary>
    public virtual bool IsHeadDoc()
    {
      return true;
    }

    public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In]string FormCaption)
    {
      AuditStorageUnit.TAuditStorageUnit StorageUnit = (AuditStorageUnit.TAuditStorageUnit)MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd);

      aHelpText = CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.hh.bon, ItemMd.GuideTextNumber);

      TopPanelFrameUnit.TTopPanel_Frame.EstablishBasicMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, FormCaption, aHelpText);
      TopPanelFrameUnit.TTopPanel_Frame.EstablishApprovedByMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0.0);
      TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0.0, false);
      TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, "", "", 0.0, false);

      // These addresses are the ones GenerateReport, AddOwnReportData and GetHasData look up.
      // Renaming one here breaks those lookups. Strings start empty and flags start false.
      AddModel(new MvModelUnit.TStrMd("conclusion-memo", ""), true);
      AddModel(new MvModelUnit.TStrMd("conclusion-last-year", ""), true);
      AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", false, true), true);
      AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion", false, true), true);
      AddModel(new MvModelUnit.TBoolMd("add-to-modified-conclusion", false, true), true);
    }

    /// <summary>
    /// Tries the memo against the PM flag, then the letter flag, then the modified flag, moving on
    /// only when AddComment returns false. Each try passes whether Settings.Statuses contains that
    /// flag's status bit. So once one AddComment returns true, the later flags are not tried. The
    /// frame is created and always freed in finally.
    /// </summary>
    public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings)
    {
      AuditReportGeneratorUnit.TReportGeneratorData Result = new AuditReportGeneratorUnit.TReportGeneratorData();

      TMvAssesmTopFrame M = new TMvAssesmTopFrame(null);
      try
      {
        if (M != null)
        {
          string Heading = "Slutsats främre";//Shown with standard text when report shown
          // True when the rgsToPM bit is set in Statuses; for example, Statuses with only
          // rgsLetterToBoard gives false here and true at the second try.
          bool ShowFlag = (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0;
          if (!Result.AddComment(Heading, this, "conclusion-memo", "add-to-pm-conclusion", ShowFlag))
          {
            // Just followed a heading, try the letter field
            ShowFlag = (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0;
            if (!Result.AddComment(Heading, this, "conclusion-memo", "add-to-letter-conclusion", ShowFlag))
            {
              // Just followed a heading, try the modified opinion field
              ShowFlag = (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0;
              Result.AddComment(Heading, this, "conclusion-memo", "add-to-modified-conclusion", ShowFlag);
            }
          }
        }
      }
      finally
      {
        M.Free();
      }
      return Result;
    }

    /// <summary>
    /// Passes the memo with all three flag addresses in one AddNoteCb3 call, as notes, under the
    /// caption "Slutsats". The frame is freed in finally.
    /// </summary>
    public override void AddOwnReportData(TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
    {
      TMvAssesmTopFrame M = new TMvAssesmTopFrame(null);
      try
      {
        if (M != null)
        {
          string Caption = "Slutsats";
          ReportPage.AddNoteCb3(Caption, this, "conclusion-memo",
            new string[] { "add-to-pm-conclusion", "add-to-letter-conclusion", "add-to-modified-conclusion" },
            ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
        }
      }
      finally
      {
        M.Free();
      }
    }

    /// <summary>
    /// False when the memo model is absent or its trimmed value is empty; for example, a memo of "
    /// " trims to "" and gives false.
    /// </summary>
    public override bool GetHasData(TBaseAppStorageUnit AppStorageUnit)
    {
      MvModelUnit.TMd M = base.GetModelWithAddress("conclusion-memo");
      return (M != null) && (System.String.Compare(Borland.Vcl.Units.SysUtils.Trim(((MvModelUnit.TStrMd)(M)).Value), "") != 0);
    }

    public TMvAssesmTopModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
      : base(ItemMd)
    {
    } // Create

    /// <summary>
    /// Loads the model from an XML element and file version, passing all arguments to the base.
    /// </summary>
    [TIdentifier("CreateXml")]
    public TMvAssesmTopModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.lxtvUnknown)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
      : base(ModelElement, FileVersion, a)
    {
    } // InternalCreateXml


    /// <summary>
    /// The address is AnsiLowerCase(aYear + group string + "/" + FormId), so lookups ignore the
    /// case of the year and form id. A model of another type at that address makes the cast throw.
    /// </summary>
    [TMethod(MethodKind.Class)]
    public static TMvAssesmTopModel GetAssesmTopModel(TMvAssesmTopModel.sh Self, TBaseAppStorageUnit AppStorageUnit, [In]string aYear, [In]string FormId)
    {
      return (TMvAssesmTopModel)MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase((aYear + TMvAssesmTopModel.sh.bzf.GroupString()) + "/" + FormId));
    }

    /// <summary>
    /// Takes storage unit, year string and form id from ItemMd and delegates to the address-based
    /// overload.
    /// </summary>
    [TMethod(MethodKind.Class)]
    public static TMvAssesmTopModel GetAssesmTopModel(TMvAssesmTopModel.sh Self, MvNavigationTreeUnit.TMvFormItemMd ItemMd)
    {
      return GetAssesmTopModel(Self, MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd.GetYearStr(), ItemMd.FormId);
    }

  } // TMvAssesmTopModel
}
