/*
 * Defines seven description-list page models that differ in which models PageFactory adds and in
 * which flag override, if any, they supply. Each PageFactory resolves the audit storage unit from
 * the item, runs base.PageFactory first, then registers yes/no grid lists under the addresses
 * "toplist-endless" and "bottomlist-endless". Every class adds a bottom list, and only some add
 * top-list entries. TMvDescriptionListFrame reads these choices back: it shows a list panel only
 * when a list with rows exists at that address. It shows the extent panel when IsVestedInterest is
 * true and the number-box panel when IsInternalScrutiny is true. Each class also has a static
 * constructor that forces the unit class to initialise, a constructor for a new tree item and one
 * for loading from XML.
 */
using System;
using Pas = Borland.Delphi.Units;
using BD = Borland.Delphi;
using BS = Borland.Vcl.SysUtils;
using BF = Borland.Vcl.Forms;
using BCL = Borland.Vcl.Classes;
using Bvx = Borland.Vcl;
using Cyvevia.Utils;
using AuditStorageUnit;
using MvUtilsUnit;
using MvModelUnit;
using ExtentEndlessFrameUnit;
using MvDescriptionListUnit;

namespace MvDescriptionListUnit {
  using RuntimeHelpers = System.Runtime.CompilerServices.RuntimeHelpers;
  using Units;
  
  
  /**
   * <summary>TAI_VestedInterest</summary>
   */
  [BD.TUnitName("MvDescriptionListUnit")]
  public partial class TAI_VestedInterest : TMvDescriptionListModel {
    
    /// <summary>
    /// Builds the base page, then adds the extent models and one yes/no question to each list; the
    /// frame shows its top and bottom list panels only if the grids at those addresses end up with
    /// rows.
    /// </summary>
    public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [System.Runtime.InteropServices.In] string FormCaption) {
      AuditStorageUnit.TAuditStorageUnit StorageUnit;
      // The app storage unit must be a TAuditStorageUnit; with the "as" cast any other type gives
      // null, and the later calls that take StorageUnit receive that null.
      StorageUnit = (MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd) as AuditStorageUnit.TAuditStorageUnit);
      base.PageFactory(ItemMd,FormCaption);
      // Passes the storage unit, this model and the form id from HardCodedFormId to
      // TExtentEndlessFrame.EstablishModels; the frame shows the extent panel for this class
      // because IsVestedInterest returns true.
      TExtentEndlessFrame.EstablishModels(TExtentEndlessFrame.hi.boo, StorageUnit, this, TAI_VestedInterest.qu.bxs.HardCodedFormId());
      // The address string is the contract with the frame: "toplist-endless" feeds
      // TopListMvEndless and "bottomlist-endless" feeds BottomListMvEndless through the frame's
      // ShowModel lookups. The caption is the question text and the last argument is passed as
      // given.
      YNGridListFactory(StorageUnit, this, "toplist-endless", "Uppdragets arvode är ringa i förhållande till revisorns totala omsättning?", true);
      YNGridListFactory(StorageUnit, this, "bottomlist-endless", "Detta påverkar bedömningen av oberoendet?", false);
    }
    /// <summary>
    /// The frame makes Extent_Panel visible only when this returns true, and this is the only class
    /// in this file that overrides it.
    /// </summary>
    public override bool IsVestedInterest() => true;

    /// <summary>
    /// RunClassConstructor makes the runtime run the static constructor of the
    /// MvDescriptionListUnit unit class, if it has not yet run, before this type is first used.
    /// </summary>
    static TAI_VestedInterest() => RuntimeHelpers.RunClassConstructor(typeof(global::MvDescriptionListUnit.Units.MvDescriptionListUnit).TypeHandle);

    /// <summary>
    /// Used when a new tree item gets this page; PageFactory then fills in its models.
    /// </summary>
    public TAI_VestedInterest(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd) { }
    
    /// <summary>
    /// Used when the page model is read back from an XML node; the file version and the last
    /// argument are handed to the base constructor unchanged.
    /// </summary>
    [BD.TIdentifier("CreateXml")]
    public TAI_VestedInterest(Bvx.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(TMvDescriptionListModel.__n61fe8b8c67aa6043a72eb7fa))] TMvDescriptionListModel.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a) { }
  }
  
  /**
   * <summary>TAI_SelfInterest</summary>
   */
  [BD.TUnitName("MvDescriptionListUnit")]
  public partial class TAI_SelfInterest : TMvDescriptionListModel {
    
    /// <summary>
    /// Adds only a bottom-list question, so the frame finds no "toplist-endless" grid with rows and
    /// hides the top list panel.
    /// </summary>
    public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [System.Runtime.InteropServices.In] string FormCaption) {
      AuditStorageUnit.TAuditStorageUnit StorageUnit;
      StorageUnit = (MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd) as AuditStorageUnit.TAuditStorageUnit);
      base.PageFactory(ItemMd,FormCaption);
      YNGridListFactory(StorageUnit, this, "bottomlist-endless", "Detta påverkar bedömningen av oberoendet?", false);
    }

    static TAI_SelfInterest() => RuntimeHelpers.RunClassConstructor(typeof(global::MvDescriptionListUnit.Units.MvDescriptionListUnit).TypeHandle);

    public TAI_SelfInterest(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd) { }
    
    [BD.TIdentifier("CreateXml")]
    public TAI_SelfInterest(Bvx.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(TMvDescriptionListModel.__n61fe8b8c67aa6043a72eb7fa))] TMvDescriptionListModel.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a) { }
  }
  
  /**
   * <summary>TAI_InternalScrutiny</summary>
   */
  [BD.TUnitName("MvDescriptionListUnit")]
  public partial class TAI_InternalScrutiny : TMvDescriptionListModel {
    
    /// <summary>
    /// Adds three questions at the same "toplist-endless" address and one at the bottom list, then
    /// two integer models. The integer models match the frame's number-box panel, which is shown
    /// because IsInternalScrutiny returns true.
    /// </summary>
    public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [System.Runtime.InteropServices.In] string FormCaption) {
      AuditStorageUnit.TAuditStorageUnit StorageUnit;
      StorageUnit = (MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd) as AuditStorageUnit.TAuditStorageUnit);
      base.PageFactory(ItemMd,FormCaption);
      YNGridListFactory(StorageUnit, this, "toplist-endless", "Omständigheter förekommer som kan strida mot jävsregler enl ABL, mm?", false);
      YNGridListFactory(StorageUnit, this, "toplist-endless", "Fristående rådgivning har lämnats?", false);
      YNGridListFactory(StorageUnit, this, "toplist-endless", "Den fristående rådgivningen är av enklare slag?", true);
      YNGridListFactory(StorageUnit, this, "bottomlist-endless", "Detta påverkar bedömningen av oberoendet?", false);
      // Registers integer models under "auditrelated_intedit" and "nonaudit_intedit" directly with
      // the storage unit's model manager, so StorageUnit must not be null here.
      StorageUnit.ModelManager.AddModel(this, new MvModelUnit.TIntMd("auditrelated_intedit", ""));
      StorageUnit.ModelManager.AddModel(this, new MvModelUnit.TIntMd("nonaudit_intedit", ""));
    }
    /// <summary>
    /// The frame makes NumberBoxPanel visible only when this returns true; it is the only override
    /// of it in this file.
    /// </summary>
    public override bool IsInternalScrutiny() => true;

    static TAI_InternalScrutiny() => RuntimeHelpers.RunClassConstructor(typeof(global::MvDescriptionListUnit.Units.MvDescriptionListUnit).TypeHandle);

    public TAI_InternalScrutiny(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd) { }
    
    [BD.TIdentifier("CreateXml")]
    public TAI_InternalScrutiny(Bvx.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(TMvDescriptionListModel.__n61fe8b8c67aa6043a72eb7fa))] TMvDescriptionListModel.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a) { }
  }
  
  /**
   * <summary>TAI_PartnerStanding</summary>
   */
  [BD.TUnitName("MvDescriptionListUnit")]
  public partial class TAI_PartnerStanding : TMvDescriptionListModel {
    
    public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [System.Runtime.InteropServices.In] string FormCaption) {
      AuditStorageUnit.TAuditStorageUnit StorageUnit;
      StorageUnit = (MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd) as AuditStorageUnit.TAuditStorageUnit);
      base.PageFactory(ItemMd,FormCaption);
      // One top-list question and the shared bottom-list question, so both list panels can appear
      // in the frame.
      YNGridListFactory(StorageUnit, this, "toplist-endless", "Det finns fall där revisorn/byrån företrätt klienten?", false);
      YNGridListFactory(StorageUnit, this, "bottomlist-endless", "Detta påverkar bedömningen av oberoendet?", false);
    }

    static TAI_PartnerStanding() => RuntimeHelpers.RunClassConstructor(typeof(global::MvDescriptionListUnit.Units.MvDescriptionListUnit).TypeHandle);

    public TAI_PartnerStanding(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd) { }
    
    [BD.TIdentifier("CreateXml")]
    public TAI_PartnerStanding(Bvx.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(TMvDescriptionListModel.__n61fe8b8c67aa6043a72eb7fa))] TMvDescriptionListModel.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a) { }
  }
  
  [BD.TUnitName("MvDescriptionListUnit")]
  public partial class TAI_Friendship : TMvDescriptionListModel {
    
    /// <summary>
    /// Adds only the shared bottom-list question; TAI_Fright and TAI_Other below build their pages
    /// the same way.
    /// </summary>
    public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [System.Runtime.InteropServices.In] string FormCaption) {
      AuditStorageUnit.TAuditStorageUnit StorageUnit;
      StorageUnit = (MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd) as AuditStorageUnit.TAuditStorageUnit);
      base.PageFactory(ItemMd,FormCaption);
      YNGridListFactory(StorageUnit, this, "bottomlist-endless", "Detta påverkar bedömningen av oberoendet?", false);
    }

    static TAI_Friendship() => RuntimeHelpers.RunClassConstructor(typeof(global::MvDescriptionListUnit.Units.MvDescriptionListUnit).TypeHandle);

    public TAI_Friendship(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd) { }
    
    [BD.TIdentifier("CreateXml")]
    public TAI_Friendship(Bvx.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(TMvDescriptionListModel.__n61fe8b8c67aa6043a72eb7fa))] TMvDescriptionListModel.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a) { }
  }
  
  [BD.TUnitName("MvDescriptionListUnit")]
  public partial class TAI_Fright : TMvDescriptionListModel {
    
    public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [System.Runtime.InteropServices.In] string FormCaption) {
      AuditStorageUnit.TAuditStorageUnit StorageUnit;
      StorageUnit = (MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd) as AuditStorageUnit.TAuditStorageUnit);
      base.PageFactory(ItemMd,FormCaption);
      YNGridListFactory(StorageUnit, this, "bottomlist-endless", "Detta påverkar bedömningen av oberoendet?", false);
    }

    static TAI_Fright() => RuntimeHelpers.RunClassConstructor(typeof(global::MvDescriptionListUnit.Units.MvDescriptionListUnit).TypeHandle);

    public TAI_Fright(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd) { }
    
    [BD.TIdentifier("CreateXml")]
    public TAI_Fright(Bvx.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(TMvDescriptionListModel.__n61fe8b8c67aa6043a72eb7fa))] TMvDescriptionListModel.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a) { }
  }
  
  [BD.TUnitName("MvDescriptionListUnit")]
  public partial class TAI_Other : TMvDescriptionListModel {
    
    public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [System.Runtime.InteropServices.In] string FormCaption) {
      AuditStorageUnit.TAuditStorageUnit StorageUnit;
      StorageUnit = (MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd) as AuditStorageUnit.TAuditStorageUnit);
      base.PageFactory(ItemMd,FormCaption);
      YNGridListFactory(StorageUnit, this, "bottomlist-endless", "Detta påverkar bedömningen av oberoendet?", false);
    }

    static TAI_Other() => RuntimeHelpers.RunClassConstructor(typeof(global::MvDescriptionListUnit.Units.MvDescriptionListUnit).TypeHandle);

    public TAI_Other(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd) { }
    
    [BD.TIdentifier("CreateXml")]
    public TAI_Other(Bvx.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(TMvDescriptionListModel.__n61fe8b8c67aa6043a72eb7fa))] TMvDescriptionListModel.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a) { }
  }
}
