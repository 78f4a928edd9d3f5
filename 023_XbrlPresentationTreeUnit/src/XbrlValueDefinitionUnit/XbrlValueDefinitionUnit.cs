/*
 * Holds a value definition that records, by unique ids, which taxonomy and which export element
 * setting a value belongs to, on top of the shared value base. The ids are saved to and loaded
 * from XML child nodes. The linked setting object is looked up lazily from export settings by its
 * id. The Create…Instance methods reuse that setting to build instance values from the definition.
 * The list type builds definitions when loading from XML and finds them by taxonomy id.
 */
using Borland.Delphi;
using System;
namespace XbrlValueDefinitionUnit {
  namespace Units {
    public class XbrlValueDefinitionUnit {
      static XbrlValueDefinitionUnit() {
        // Runs each listed unit's static setup, in this order, before this unit's own.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlPackageTypes.Units.XbrlPackageTypes).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlDimensionUnit.Units.XbrlDimensionUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlExportElementSettingUnit.Units.XbrlExportElementSettingUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlExportSettingsUnit.Units.XbrlExportSettingsUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlInstanceValueUnit.Units.XbrlInstanceValueUnit).TypeHandle);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlValueBaseUnit.Units.XbrlValueBaseUnit).TypeHandle);
      }
      
    }
    
  }
  [TUnitName("XbrlValueDefinitionUnit")]
  public class TXbrlValueDefinition : XbrlValueBaseUnit.TXbrlValueBase {
    /// <summary>
    /// Both ids are plain integers kept beside the linked setting object; -1 marks no export
    /// element setting, and child definitions start with taxonomy id -1.
    /// </summary>
    internal int FTaxonomyUniqueId;
    internal int FExportElementSettingUniqueId;
    internal void SetTaxonomyUniqueId(int /* Integer */ Value) {
      // Changing the taxonomy unlinks the setting through the base implementation directly,
      // skipping the override below. The export element id is therefore kept and can be resolved
      // again later.
      if (FTaxonomyUniqueId != Value) {
        base.SetExportElementSetting(null);
        FTaxonomyUniqueId = Value;
      }
    }
    
    internal void SetExportElementSettingUniqueId(int /* Integer */ Value) {
      if (FExportElementSettingUniqueId != Value) {
        // A linked setting whose id no longer matches is unlinked. The field is written
        // afterwards, so the stored id ends up as Value whatever the unlinking did.
        if (ExportElementSetting != null && Value != ExportElementSetting.UniqueId) {
          ExportElementSetting = null;
        }
        FExportElementSettingUniqueId = Value;
      }
    }
    
    /// <summary>
    /// Keeps the id in step with the linked object: linking a setting whose UniqueId is 7 stores 7,
    /// and unlinking stores -1.
    /// </summary>
    protected internal override void SetExportElementSetting(XbrlExportElementSettingUnit.TXbrlExportElementSetting /* TXbrlExportElementSetting */ Value) {
      base.SetExportElementSetting(Value);
      if (Value != null) {
        ExportElementSettingUniqueId = Value.UniqueId;
      }
      else {
        ExportElementSettingUniqueId = -1;
      }
      
    }
    
    /// <summary>
    /// Creates the child list on first access, as a definition list, so children loaded from XML
    /// become definitions.
    /// </summary>
    protected internal override XbrlValueBaseUnit.TXbrlValueBaseList GetChildValues() {
      XbrlValueBaseUnit.TXbrlValueBaseList result;
      if (FChildValues == null) {
        FChildValues = new TXbrlValueDefinitionList();
      }
      
      result = FChildValues;
      return result;
    }
    
    /// <summary>
    /// Children are created without a taxonomy, marked by -1.
    /// </summary>
    protected internal override XbrlValueBaseUnit.TXbrlValueBase CreateChild(XbrlExportElementSettingUnit.TXbrlExportElementSetting /* TXbrlExportElementSetting */ aElementSetting) {
      return new TXbrlValueDefinition(-1, aElementSetting);
    }
    
    public TXbrlValueDefinition(int /* Integer */ aTaxonomyUniqueId, XbrlExportElementSettingUnit.TXbrlExportElementSetting /* TXbrlExportElementSetting */ aElementSetting) : base(aElementSetting) {
      FTaxonomyUniqueId = aTaxonomyUniqueId;
    }
    
    [TIdentifier("CreateOnLoad")]
    public TXbrlValueDefinition(Borland.Vcl.IXMLNode /* IXMLNode */ aNode, XbrlValueBaseUnit.TXbrlValueBase.TLoadOptions aFactData = default(XbrlValueBaseUnit.TXbrlValueBase.TLoadOptions)) : base(aNode, 0) {
      // Reads the ids from the child nodes tui and eesui; StrToInt raises if the text is not an
      // integer.
      FTaxonomyUniqueId = Borland.Vcl.Units.SysUtils.StrToInt(aNode.GetChildNodes().GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("tui")).GetText());
      FExportElementSettingUniqueId = Borland.Vcl.Units.SysUtils.StrToInt(aNode.GetChildNodes().GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("eesui")).GetText());
    }
    
    public override void Save(Borland.Vcl.IXMLNode /* IXMLNode */ aNode) {
      base.Save(aNode);
      // Writes, after the base data, the same two child nodes that the loading constructor reads.
      aNode.AddChild("tui", -1).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(Borland.Vcl.Units.SysUtils.IntToStr(FTaxonomyUniqueId)));
      aNode.AddChild("eesui", -1).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(Borland.Vcl.Units.SysUtils.IntToStr(FExportElementSettingUniqueId)));
    }
    
    public override void Dispose() {
      // The Disposed_ flag makes repeated calls do nothing.
      if (!Disposed_) {
        base.Dispose();
        Disposed_ = true;
      }
      
    }
    
    public override void Assign(XbrlValueBaseUnit.TXbrlValueBase Source) {
      base.Assign(Source);
      // Ids are copied only from another definition, and they go straight into the fields, so the
      // setters' unlinking is not triggered.
      if (Source is TXbrlValueDefinition) {
        TXbrlValueDefinition def = ((TXbrlValueDefinition)(Source));
        FTaxonomyUniqueId = def.TaxonomyUniqueId;
        FExportElementSettingUniqueId = def.ExportElementSettingUniqueId;
      }
      
    }
    
    public XbrlInstanceValueUnit.TXbrlInstanceValue CreateFloatInstance(double /* Extended */ Value, XbrlInstanceUnit.TXbrlInstance Instance, XbrlInstanceValueUnit.TXbrlInstanceValue.MetaClass /* TXbrlInstanceValueClass */ UseClass = null) {
      XbrlInstanceValueUnit.TXbrlInstanceValue result = default(XbrlInstanceValueUnit.TXbrlInstanceValue);
      // With no class given, a plain TXbrlInstanceValue is created; passing a subclass metaclass
      // yields a derived instance value.
      if (UseClass == null) {
        UseClass = XbrlInstanceValueUnit.TXbrlInstanceValue.MetaClass.Instance;
      }
      
      // The setting is resolved from the instance's export settings first. The new value is built
      // for that setting, takes this definition's data through Assign, and only then gets its
      // value.
      ResolveExportElementSetting(Instance.ExportSettings);
      result = UseClass.CreateInstance(ExportElementSetting) as XbrlInstanceValueUnit.TXbrlInstanceValue;
      result.Assign(this);
      result.NumericValue = Value;
      // Both the numeric form and the text form are stored, the text through FloatToString.
      result.Value = FloatToString(Value);
      return result;
    }
    
    public XbrlInstanceValueUnit.TXbrlInstanceValue CreateStringInstance(string /* String */ Value, XbrlInstanceUnit.TXbrlInstance Instance) {
      XbrlInstanceValueUnit.TXbrlInstanceValue result;
      ResolveExportElementSetting(Instance.ExportSettings);
      result = new XbrlInstanceValueUnit.TXbrlInstanceValue(ExportElementSetting);
      result.Assign(this);
      result.Value = Value;
      return result;
    }
    
    public XbrlInstanceValueUnit.TXbrlInstanceValue CreateBooleanInstance(bool /* Boolean */ Value, XbrlInstanceUnit.TXbrlInstance Instance) {
      XbrlInstanceValueUnit.TXbrlInstanceValue result;
      ResolveExportElementSetting(Instance.ExportSettings);
      result = new XbrlInstanceValueUnit.TXbrlInstanceValue(ExportElementSetting);
      result.Assign(this);
      // Booleans are stored only as text, produced by BooleanToString.
      result.Value = BooleanToString(Value);
      return result;
    }
    
    public void ResolveExportElementSetting(XbrlExportSettingsUnit.TXbrlExportSettings /* TXbrlExportSettings */ ExportSettings) {
      // Looks the setting up only while none is linked; once one is linked, later calls with other
      // export settings keep it.
      if (ExportElementSetting == null) {
        ExportElementSetting = ExportSettings.ElementSettings.FindById(ExportElementSettingUniqueId);
      }
      
    }
    
    [System.ComponentModel.Browsable(false)]
    public int /* Integer */ TaxonomyUniqueId {
      get {
        return FTaxonomyUniqueId;
      }
      set {
        SetTaxonomyUniqueId(value);
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public int /* Integer */ ExportElementSettingUniqueId {
      get {
        return FExportElementSettingUniqueId;
      }
      set {
        SetExportElementSettingUniqueId(value);
      }
    }
    
    static TXbrlValueDefinition() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlValueDefinitionUnit.Units.XbrlValueDefinitionUnit).TypeHandle);
    }
    
  }
  
  [TUnitName("XbrlValueDefinitionUnit")]
  public class TXbrlValueDefinitionList : XbrlValueBaseUnit.TXbrlValueBaseList {
    internal TXbrlValueDefinition GetItems(int /* Integer */ Index) {
      // Casts the base item, so every item in the list must be a definition.
      return ((TXbrlValueDefinition)base[Index]);
    }
    
    protected internal override XbrlValueBaseUnit.TXbrlValueBase CreateChildOnLoad(Borland.Vcl.IXMLNode /* IXMLNode */ aNode) {
      return new TXbrlValueDefinition(aNode);
    }
    
    /// <summary>
    /// A linear scan that returns the first definition with the given taxonomy id, or null when
    /// none matches. The to &gt;= i guard skips the loop entirely for an empty list.
    /// </summary>
    public TXbrlValueDefinition FindByTaxonomy(int /* Integer */ aTaxonomyUniqueId) {
      TXbrlValueDefinition result = default(TXbrlValueDefinition);
      int /* Integer */ i = 0;
      int /* Integer */ to = Count - 1;
      if (to >= i) do {
        result = this[i];
        if (result.TaxonomyUniqueId == aTaxonomyUniqueId) {
          return result;
        }
        
        i = i + 1;
      } while (!(i == to + 1));
      result = null;
      return result;
    }
    
    /// <summary>
    /// Returns a new list filled from this one through Assign; what Assign copies is decided by the
    /// base list.
    /// </summary>
    public TXbrlValueDefinitionList CreateCopy() {
      TXbrlValueDefinitionList result = default(TXbrlValueDefinitionList);
      result = new TXbrlValueDefinitionList();
      result.Assign(this);
      return result;
    }
    
    public void Add(TXbrlValueDefinition Item) {
      base.Add(Item);
    }
    
    [System.ComponentModel.Browsable(false)]
    [System.Runtime.CompilerServices.IndexerName("Items")]
    public TXbrlValueDefinition this[int /* Integer */ Index] {
      get {
        return GetItems(Index);
      }
    }
    
    static TXbrlValueDefinitionList() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlValueDefinitionUnit.Units.XbrlValueDefinitionUnit).TypeHandle);
    }
    
  }
  
}
