/*
 * Shows one value definition in an editor frame chosen by the kind of its export element setting.
 * ShowValue first closes and saves any current editor. It then fills the taxonomy id and
 * join-duplicates controls and resolves the setting. Finally it creates a dimension, default or
 * tuple editor and docks it in the scroll box below the taxonomy panel. SaveData pushes edits back
 * through the current editor and the checkbox; CloseView frees the editor, and Destroy does so
 * without saving.
 */
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using System;
namespace XbrlDefinitionViewFrameUnit {
  namespace Units {
    public class XbrlDefinitionViewFrameUnit {
      static XbrlDefinitionViewFrameUnit() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlPackageTypes.Units.XbrlPackageTypes).TypeHandle);
      }
      
    }
    
  }
  [TUnitName("XbrlDefinitionViewFrameUnit")]
  public class TXbrlDefinitionViewFrame : TFrame {
    public TScrollBox ScrollBox;
    public TPanel TaxonomyPanel;
    public TEdit TaxonomyEdit;
    public TLabel Label1;
    public TCheckBox JoinDuplicatesCheckBox;
    internal XbrlPackageTypes.IXbrlValueBaseView FView;
    internal XbrlValueDefinitionUnit.TXbrlValueDefinition FValueDefinition;
    /// <summary>
    /// The editor is initialized before its frame is fetched. That frame is then placed at the top
    /// of the scroll box, starting just below the taxonomy panel's height, with no tab stop.
    /// </summary>
    internal void InitView(XbrlPackageTypes.IXbrlValueBaseView aView, XbrlPackageTypes.IXbrlExportSettings aSettings, XbrlValueDefinitionUnit.TXbrlValueDefinition aValue, XbrlPackageTypes.IXbrlTaxonomy aTaxonomy, XbrlPackageTypes.TXbrlValueHideOptions HideOptions) {
      TFrame frame = default(TFrame);
      FValueDefinition = aValue;
      FView = aView;
      FView.Init(aSettings, FValueDefinition, aTaxonomy, HideOptions);
      frame = FView.GetInstance();
      frame.Top = TaxonomyPanel.Height;
      frame.Left = 0;
      frame.Align = TAlign.alTop;
      frame.TabStop = false;
      frame.Parent = ScrollBox;
    }
    
    /// <summary>
    /// Saves by default, so switching to another value keeps the edits. FView is cleared before the
    /// frame is freed, and FValueDefinition is cleared even when no editor was open.
    /// </summary>
    internal void CloseView(bool /* Boolean */ DoSaveData = true) {
      TFrame frame = default(TFrame);
      if (FView != null) {
        if (DoSaveData) {
          SaveData();
        }
        
        frame = FView.GetInstance();
        FView = null;
        frame.Free();
      }
      
      FValueDefinition = null;
    }
    
    public override void Destroy() {
      if (!Disposed_) {
        // Because this closes without saving, edits not saved beforehand are dropped on
        // destruction; the Disposed_ flag makes a second call do nothing.
        CloseView(false);
        base.Destroy();
        Disposed_ = true;
      }
      
    }
    
    public void ShowValue(XbrlValueDefinitionUnit.TXbrlValueDefinition aValue, XbrlExportSettingsUnit.TXbrlExportSettings aSettings, XbrlPackageTypes.IXbrlTaxonomy aTaxonomy, XbrlPackageTypes.TXbrlValueHideOptions HideOptions) {
      if (FView != null) {
        CloseView();
      }
      
      // A null value shows no editor, and the taxonomy edit and checkbox keep their previous
      // content.
      if (aValue != null) {
        FValueDefinition = aValue;
        TaxonomyEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(FValueDefinition.TaxonomyUniqueId);
        JoinDuplicatesCheckBox.Checked = FValueDefinition.JoinDuplicates;
        aValue.ResolveExportElementSetting(aSettings);
        // If no element setting is found for the stored id, no editor is created, though the
        // definition and its controls have already been updated.
        if (aValue.ExportElementSetting != null) {
          // A primary item selects the dimension editor whatever Kind says. Otherwise Kind chooses
          // the editor, and an unlisted kind throws.
          if (aValue.ExportElementSetting.PrimaryItem != null) {
            InitView(new XbrlDimensionValueFrameUnit.TXbrlDimensionValueFrame(this), aSettings, aValue, aTaxonomy, HideOptions);
          }
          else {
            switch (aValue.ExportElementSetting.Kind) {
              case XbrlExportElementSettingUnit.TXbrlExportElementKind.eekDefault: 
                InitView(new XbrlDefaultValueFrameUnit.TXbrlDefaultValueFrame(this), aSettings, aValue, aTaxonomy, HideOptions);
                break;
              
              case XbrlExportElementSettingUnit.TXbrlExportElementKind.eekTuple: 
                InitView(new XbrlTupleValueFrameUnit.TXbrlTupleValueFrame(this), aSettings, aValue, aTaxonomy, HideOptions);
                break;
              
              case XbrlExportElementSettingUnit.TXbrlExportElementKind.eekDimension: 
                InitView(new XbrlDimensionValueFrameUnit.TXbrlDimensionValueFrame(this), aSettings, aValue, aTaxonomy, HideOptions);
                break;
              
              default: 
                throw new Exception("TXbrlDefinitionViewFrame.ShowValue: Not a valid kind.");
            }
          }
        }
      }
      
    }
    
    public void SaveData() {
      // Does nothing while no editor is open, so the checkbox value is written back only when an
      // editor exists.
      if (FView != null) {
        FView.SaveData();
        if (FValueDefinition != null) {
          FValueDefinition.JoinDuplicates = JoinDuplicatesCheckBox.Checked;
        }
        
      }
      
    }
    
    [System.ComponentModel.Browsable(false)]
    public XbrlValueDefinitionUnit.TXbrlValueDefinition /* TXbrlValueDefinition */ ValueDefinition {
      get {
        return FValueDefinition;
      }
    }
    
    static TXbrlDefinitionViewFrame() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlDefinitionViewFrameUnit.Units.XbrlDefinitionViewFrameUnit).TypeHandle);
    }
    
    public TXbrlDefinitionViewFrame(System.ComponentModel.Component AOwner) : base(AOwner) {
    }
    
  }
  
}
