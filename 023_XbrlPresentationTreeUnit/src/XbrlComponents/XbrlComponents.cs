/*
 * Hosts a definition-view frame inside a windowed control so it can be placed on forms as a
 * component. The constructor creates the frame, sizes the control to match it, then docks the
 * frame to fill the client area. ShowValue, SaveData and ValueDefinition all forward to that
 * frame, which holds the displayed value and its editor. The static constructors make the listed
 * units' static setup run before this control is used.
 */
using Borland.Vcl;
using Borland.Delphi;
namespace XbrlComponents {
  namespace Units {
    public class XbrlComponents {
      static XbrlComponents() {
        // Each RunClassConstructor runs that unit's static initialization now, in the listed
        // order, if it has not already run.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlPackageTypes.Units.XbrlPackageTypes).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlValueDefinitionUnit.Units.XbrlValueDefinitionUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlExportSettingsUnit.Units.XbrlExportSettingsUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlInstanceValueUnit.Units.XbrlInstanceValueUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlResultLogUnit.Units.XbrlResultLogUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlTaxonomyUnit.Units.XbrlTaxonomyUnit).TypeHandle);
      }
      
    }
    
  }
  [TUnitName("XbrlComponents")]
  public class TXbrlDefinitionView : TWinControl {
    internal XbrlDefinitionViewFrameUnit.TXbrlDefinitionViewFrame FFrame;
    internal XbrlValueDefinitionUnit.TXbrlValueDefinition GetValueDefinition() {
      return FFrame.ValueDefinition;
    }
    
    public TXbrlDefinitionView(System.ComponentModel.Component AOwner) : base(AOwner) {
      this.ControlStyle = TControlStyle.csAcceptsControls | TControlStyle.csCaptureMouse | TControlStyle.csClickEvents | TControlStyle.csSetCaption | TControlStyle.csOpaque | TControlStyle.csDoubleClicks;
      // With themes on, the control takes its parent's background and drops csOpaque so the themed
      // backdrop shows through; without themes it stays opaque.
      if (Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled) {
        this.ControlStyle = (this.ControlStyle | TControlStyle.csParentBackground) & ~TControlStyle.csOpaque;
      }
      
      FFrame = new XbrlDefinitionViewFrameUnit.TXbrlDefinitionViewFrame(this);
      // The frame's bounds are copied before it is parented, so the control starts at the frame's
      // design size; alClient then keeps the frame filling the control when it is resized later.
      BoundsRect = FFrame.BoundsRect;
      FFrame.Parent = this;
      FFrame.Align = TAlign.alClient;
      FFrame.TabStop = false;
    }
    
    public void ShowValue(XbrlValueDefinitionUnit.TXbrlValueDefinition aValue, XbrlExportSettingsUnit.TXbrlExportSettings aSettings, XbrlPackageTypes.IXbrlTaxonomy aTaxonomy, XbrlPackageTypes.TXbrlValueHideOptions HideOptions) {
      FFrame.ShowValue(aValue, aSettings, aTaxonomy, HideOptions);
    }
    
    public void SaveData() {
      FFrame.SaveData();
    }
    
    [System.ComponentModel.Browsable(false)]
    public XbrlValueDefinitionUnit.TXbrlValueDefinition ValueDefinition {
      get {
        return GetValueDefinition();
      }
    }
    
    /// <summary>
    /// Redeclared so that Align shows in the designer with alNone as its default; reads and writes
    /// go straight to the inherited property.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(TAlign.alNone)]
    public new Borland.Vcl.TAlign Align {
      get {
        return base.Align;
      }
      set {
        base.Align = value;
      }
    }
    
    public new TAnchors get_Anchors() {
      return base.Anchors;
    }
    
    public new void set_Anchors(TAnchors /* TAnchors */ Value) {
      base.Anchors = Value;
    }
    
    public new bool stored_Anchors() {
      return base.stored_Anchors();
    }
    
    /// <summary>
    /// Makes sure the unit's static setup has run before this type is first used.
    /// </summary>
    static TXbrlDefinitionView() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlComponents.Units.XbrlComponents).TypeHandle);
    }
    
  }
  
}
