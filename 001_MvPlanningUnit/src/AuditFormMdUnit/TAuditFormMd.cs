/*
 * Holds the shared base for audit form models, which keeps its navigation item only as an address
 * string and resolves it through ModelManager each time ItemMd is read. Its virtual page, report
 * and data hooks default to doing nothing, returning false or null, or choosing portrait layout;
 * TMvFundamentalDataModel overrides only PageFactory. Static helpers write the whole model tree to
 * an XML file beside the program, swap "/" with a "-slash-" token and back, and find or create
 * child models by lowercased address under a year model.
 */
namespace AuditFormMdUnit {
  using Borland.Delphi;
  using Borland.Vcl;
  using CyveviaSystemTypes;
  using MvModelUnit;
  using MvNavigationTreeUnit;
  using MvUtilsUnit;
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  
  
  [Borland.Delphi.TUnitName("AuditFormMdUnit")]
  public partial class TAuditFormMd : MvModelUnit.TMd {
    /// <summary>
    /// Address string of the navigation item, set by SetItemMd and resolved again on each
    /// GetItemMd, so the item model itself is never held here.
    /// </summary>
    internal string FItemMdAddr;
    
    /// <summary>
    /// Looks up FItemMdAddr in this model's ModelManager and casts the result; a null lookup yields
    /// null, while a model of another type makes the cast throw.
    /// </summary>
    internal MvNavigationTreeUnit.TMvFormItemMd GetItemMd() {
      MvModelUnit.TMd tmp_md = this.ModelManager.GetModelWithAddress(FItemMdAddr);
      return ((MvNavigationTreeUnit.TMvFormItemMd)(tmp_md));
    }
    
    internal void SetItemMd([In] MvNavigationTreeUnit.TMvFormItemMd Value) {
      FItemMdAddr = Value.GetAddress().GetAsString();
    }
    
    public virtual void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption) {
    }
    
    public virtual void InitPage(MvNavigationTreeUnit.TMvFormItemMd ItemMd) {
    }
    
    /// <summary>
    /// Help text is set only when GuideTextNumber is above zero and the fetched message is not
    /// blank after trimming; in every other case whatever help text the top panel already has stays
    /// unchanged.
    /// </summary>
    public virtual void ReloadHelpText(MvNavigationTreeUnit.TMvFormItemMd ItemMd) {
      System.String TmpStr = default;
      if (ItemMd.GuideTextNumber > 0) {
        TmpStr = CustMsgUnit.TCustomerOverrideMsg.GetMsg(CustMsgUnit.TCustomerOverrideMsg.hh.bon, ItemMd.GuideTextNumber);
      } else {
        TmpStr = "";
      }
      if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(TmpStr))) {
        TopPanelFrameUnit.TTopPanel_Frame.SetHelpText(TopPanelFrameUnit.TTopPanel_Frame.hb.boh, this, TmpStr);
      }
    }
    
    /// <summary>
    /// AppStorageUnit is not used; the report is printed for the item that the ItemMd property
    /// resolves from its stored address.
    /// </summary>
    public virtual void Print(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [DefaultParameterValue(CyveviaSystemTypes.TReportBehaviour.rbAskForPageNos)] CyveviaSystemTypes.TReportBehaviour ReportBehaviour, [DefaultParameterValue(1)] int NoOfPrintOuts) {
      AuditAppUnit.Units.AuditAppUnit.AuditApp.Reports.Print(ItemMd, ReportBehaviour, NoOfPrintOuts);
    }
    
    /// <summary>
    /// The base defaults report no data, no material risk data, no generated report and portrait
    /// layout.
    /// </summary>
    public virtual bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) {
      return false;
    }
    
    public virtual AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings) {
      return null;
    }
    
    public virtual bool GetHasMatRiskData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) {
      return false;
    }
    
    public virtual AuditPrint.TPageLayout OwnReportDirection() {
      return AuditPrint.TPageLayout.plPortrait;
    }
    
    public virtual void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage) {
    }
    
    /// <summary>
    /// AppStorageUnit must be a TAuditStorageUnit, because the cast throws otherwise; a null unit
    /// does nothing and shows no message.
    /// </summary>
    public static void DumpModelToFile(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [In] string AppVersion) {
      // Taking out the model to a file named AuditDebugfile_<model name>.xml
      AuditStorageUnit.TAuditStorageUnit ASU = null;
      Borland.Vcl.TFileStream FS = null;
      System.String FilePathName = default;
      if (AppStorageUnit != null) {
        ASU = ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit));
        FilePathName = (Borland.Vcl.Units.SysUtils.IncludeTrailingBackslash(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath) + "AuditDebugfile_" + ASU.ModelManager.Name + ".xml");
        // The emptiness check runs after FilePathName is built, so the composed path is only used
        // on the else branch.
        if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.IncludeTrailingBackslash(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath))) {
          Borland.Vcl.Units.Dialogs.ShowMessage("No file was created due to there was no searchpath");
        } else {
          FS = new Borland.Vcl.TFileStream(FilePathName, 65535);
          try {
            Borland.Vcl.Units.Dialogs.ShowMessage(("The XML-file will be foud at: " + FilePathName));
            // The GUID list is cleared with fp.bmv before SaveToStream, so the save starts from an
            // empty list; the try/finally frees the stream even when saving throws.
            MvAuditStepModelsUnit.TStepMd.ClearGuidReadWriteList(MvAuditStepModelsUnit.TStepMd.fp.bmv);
            ASU.ModelManager.SaveToStream(AppVersion, FS, null);
          } finally {
            FS.Free();
          }
        }
      }
    }
    
    /// <summary>
    /// With a null argument the active storage unit is dumped, and the AppVersion text is the
    /// current date, two spaces, then the current time.
    /// </summary>
    public static void DumpModelToFile([DefaultParameterValue(null)] BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) {
      BaseAppStorageUnit.TBaseAppStorageUnit tmp;
      if (AppStorageUnit != null) {
        tmp = AppStorageUnit;
      } else {
        tmp = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit;
      }
      TAuditFormMd.DumpModelToFile(tmp, (Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.Date()) + "  " + Borland.Vcl.Units.SysUtils.TimeToStr(Borland.Vcl.Units.SysUtils.Time())));
    }
    
    /// <summary>
    /// Builds a flag set holding only rfReplaceAll, so every "/" is replaced case-sensitively, for
    /// example "a/b/c" becomes "a-slash-b-slash-c"; TransfFromSlash reverses it and also turns any
    /// literal "-slash-" that was already in the input into "/".
    /// </summary>
    public static string TransfToSlash(string aString) {
      return Borland.Vcl.Units.SysUtils.StringReplace(aString, "/", "-slash-", (Borland.Vcl.TReplaceFlags)(1 << (int)Borland.Vcl.TReplaceFlag.rfReplaceAll));
    }
    
    public static string TransfFromSlash(string aString) {
      return Borland.Vcl.Units.SysUtils.StringReplace(aString, "-slash-", "/", (Borland.Vcl.TReplaceFlags)(1 << (int)Borland.Vcl.TReplaceFlag.rfReplaceAll));
    }
    
    /// <summary>
    /// The new model's name is NewAddress lowercased, and TMvUtil.AddModel places it under
    /// AtAddress.
    /// </summary>
    public static MvModelUnit.TMd CreateAModel(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string AtAddress, string NewAddress) {
      return MvUtilsUnit.TMvUtil.AddModel(AppStorageUnit, AtAddress, new MvModelUnit.TMd(Borland.Vcl.Units.SysUtils.AnsiLowerCase(NewAddress)));
    }
    
    /// <summary>
    /// returns the model on the basis-address
    /// aYear may be '/root/years[1]'
    /// aBaseAddress may be 'state-of-sales' or 'state-of-sales/months[2]'...
    /// 
    /// The first requested place will be checked...
    /// </summary>
    public static MvModelUnit.TMd GetBaseModel(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aYear, string aBaseAddress, bool aAutoCreate) {
      // Example: aYear "/root/years[1]/" with aBaseAddress "state-of-sales" looks up
      // "/root/years[1]/state-of-sales"; on a miss with aAutoCreate set, the last character of
      // aYear is dropped to look up "/root/years[1]", and a TMd named by aBaseAddress, not
      // lowercased, is added under it.
      MvModelUnit.TMd Result = default;
      MvModelUnit.TMd PriorYearModel = default;
      Result = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase(aYear + aBaseAddress));
      if (Result == null & aAutoCreate) {
        PriorYearModel = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, Borland.Vcl.Units.SysUtils.AnsiLowerCase((string.IsNullOrEmpty(aYear) ? "" : aYear.Substring(0, aYear.Length - 1))));
        if (PriorYearModel != null && !string.IsNullOrEmpty(aBaseAddress)) {
          Result = MvUtilsUnit.TMvUtil.AddModel(AppStorageUnit, PriorYearModel, new MvModelUnit.TMd(aBaseAddress));
        } else if (PriorYearModel != null) {
          Result = PriorYearModel;
        }
      }
      return Result;
    }
    
    /// <summary>
    /// Hidden from the designer; reads and writes go through the address-based GetItemMd and
    /// SetItemMd.
    /// </summary>
    [Browsable(false)]
    public MvNavigationTreeUnit.TMvFormItemMd ItemMd {
      get {
        return GetItemMd();
      }
      [param: In]
      set {
        SetItemMd(value);
      }
    }
    
    /// <summary>
    /// Rebuilds the model from an XML node by passing every argument to the TMd constructor.
    /// </summary>
    [Borland.Delphi.TIdentifier("CreateXml")]
    public TAuditFormMd(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Options = default) : base(ModelElement, FileVersion, Options) {
    }
  }
}
