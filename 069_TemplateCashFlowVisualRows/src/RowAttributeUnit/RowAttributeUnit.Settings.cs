/*
 * Keeps a list of row attribute settings keyed by id and moves them to and from
 * IXMLAttributeSettings. Read rebuilds the list from XML, asking TRowAttributeFactory for an
 * attribute per id. Elements with no attribute are kept as TUnknownRowAttributeSetting, which
 * stores the raw XML so Write can emit it again instead of calling WriteData. Each added setting
 * receives the list's OnNotify handler as its notifier, which
 * TCustomRowAttributeSetting.GetRowManager uses to ask for the row manager.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Runtime.InteropServices;
using AccountRowManagerXml;
using CustomRuntimeVisualRows;
using CustomVisualRows;
using AccountRowManagerTypes;
using RowAttributeFactoryUnit;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace RowAttributeUnit
{
  public class TRowAttributeSettingList : IDisposable
  {
    internal IInterfaceList FList;
    internal TRowAttributeSettingNotifier FOnNotify;
    
    public void Free() {
      TObjectHelper.Free (this);
    }
    
    public object FieldAddress( [In] string AName ) {
      return TObjectHelper.FieldAddress (this, AName);
    }
    
    public void Dispatch( ref object Message ) {
      TObjectHelper.Dispatch (this, ref Message);
    }
    
    [IndexerName("Setting")]
    [Browsable(false)]
    public IRowAttributeSetting this[string Id] {
      get {
        return this.GetSetting (Id);
      }
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public TRowAttributeSettingNotifier get_OnNotify() {
      return this.FOnNotify;
    }
    
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void set_OnNotify( TRowAttributeSettingNotifier Value ) {
      this.FOnNotify = Value;
    }
    
    /// <summary>
    /// This is a single-handler event: add replaces any handler already set, and remove clears it
    /// only when the given handler is the current one.
    /// </summary>
    [Browsable(false)]
    public event TRowAttributeSettingNotifier OnNotify {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        this.set_OnNotify (value);
      }
      remove {
        if (this.FOnNotify == value) this.set_OnNotify (null);
      }
    }
    
    protected internal bool Disposed_;
    
    /// <summary>
    /// Scans linearly with an ordinal, case-sensitive comparison, where a null id on either side
    /// counts as empty; it returns the first match or null, which AddSetting uses to detect
    /// duplicates.
    /// </summary>
    internal IRowAttributeSetting GetSetting( string Id ) {
      IRowAttributeSetting Result = null;
      int Count = FList.GetCount ();
      for (int I = 0; I < Count; I++) {
        if (string.CompareOrdinal (Id ?? string.Empty, ((IRowAttributeSetting) (this.FList.Get (I))).GetId () ?? string.Empty) == 0) {
          Result = ((IRowAttributeSetting) (this.FList.Get (I)));
          break;
        }
      }
      return Result;
    }
    
    /// <summary>
    /// Disposes each item that implements IDisposable before emptying the list; Read relies on this
    /// when it reloads.
    /// </summary>
    internal void ClearList() {
      int Count = FList.GetCount ();
      for (int I = 0; I < Count; I++) {
        if (FList.Get (I) is IDisposable) ((IDisposable) (FList.Get (I))).Dispose ();
      }
      FList.Clear ();
    }
    
    public TRowAttributeSettingList() {
      FList = new TInterfaceList();
    }
    
    /// <summary>
    /// Disposed_ makes a second call do nothing; FList is null afterwards, so the list must not be
    /// used after disposal.
    /// </summary>
    public virtual void Dispose() {
      if (!(Disposed_)) {
        this.ClearList ();
        FList = null;
        Disposed_ = true;
      }
    }
    
    /// <summary>
    /// The notifier is copied into the setting when it is added, so OnNotify must be set before
    /// adding settings for them to receive it; a duplicate id throws before anything is added.
    /// </summary>
    public void AddSetting( [In] IRowAttributeSetting aSetting ) {
      if (this[aSetting.GetId()] != null) throw new Exception("TRowAttributeSettingList.AddSetting called with an existing id " + aSetting.GetId());
      this.FList.Add (aSetting);
      aSetting.SetNotifier(this.FOnNotify);
    }
    
    /// <summary>
    /// Detaches the notifier and removes the first setting whose id matches; an unknown id does
    /// nothing, and the removed setting is not disposed.
    /// </summary>
    public void DeleteSetting( string Id ) {
      int Count = FList.GetCount ();
      for (int I = 0; I < Count; I++) {
        if (string.CompareOrdinal (Id ?? string.Empty, ((IRowAttributeSetting) (this.FList.Get (I))).GetId () ?? string.Empty) == 0) {
          ((IRowAttributeSetting) (this.FList.Get (I))).SetNotifier(null);
          this.FList.Delete (I);
          break;
        }
      }
    }
    
    public void Read( [In] IXMLAttributeSettings aSettings ) {
      this.ClearList();
      int Count = aSettings.GetCount ();
      for (int I = 0; I < Count; I++) {
        // A null result from the factory means the element is preserved as an unknown setting that
        // holds its raw XML.
        IRowAttribute Attribute = TRowAttributeFactory.GetAttribute(aSettings[I].Id, TRowAttributeKind.rakUnknown);
        IRowAttributeSetting Setting;
        if (Attribute != null) Setting = Attribute.ReadSetting(aSettings[I]);
        else Setting = new TUnknownRowAttributeSetting(aSettings[I]);
        
        // A null setting from ReadSetting is skipped; a repeated id in the XML makes AddSetting
        // throw and stops the read partway.
        if (Setting != null) this.AddSetting(Setting);
      }
    }
    
    /// <summary>
    /// Appends to aSettings in list order without clearing it first.
    /// </summary>
    public void Write( [In] IXMLAttributeSettings aSettings ) {
      int Count = FList.GetCount ();
      for (int I = 0; I < Count; I++) {
        IRowAttributeSetting Setting = ((IRowAttributeSetting) (this.FList.Get (I)));
        // Unknown settings throw from WriteData, so their stored XML goes to
        // GetUnknownRowAttributeSetting together with the target collection instead.
        if (Setting.GetInstance() is TUnknownRowAttributeSetting) AccountRowManagerXml.Units.AccountRowManagerXml.GetUnknownRowAttributeSetting((Setting.GetInstance() as TUnknownRowAttributeSetting).FXml, aSettings);
        else {
          IXMLAttributeSetting XMLAttributeSetting = aSettings.Add();
          Setting.WriteData(XMLAttributeSetting);
          XMLAttributeSetting.Id = Setting.GetId();
        }
      }
    }
  }
  
  internal class TUnknownRowAttributeSetting : TCustomRowAttributeSetting
  {
    internal string FXml;
    
    /// <summary>
    /// Reports the setting as invisible whatever FVisible holds.
    /// </summary>
    protected internal override bool GetVisible() {
      return false;
    }
    
    protected internal override void WriteData( IXMLAttributeSetting XMLAttributeSetting ) {
      throw new Exception("TUnknownRowAttributeSetting.WriteData should not be used");
    }
    
    public TUnknownRowAttributeSetting( IXMLAttributeSetting aSetting )
      : base( aSetting.Id )
    {
      // Captures the whole element as XML text so Write can reproduce it without interpreting its
      // contents.
      FXml = aSetting.GetXML ();
    }
  }
  
  public class TCustomRowAttributeSetting : IRowAttributeSetting
  {
    internal string FId;
    internal bool FVisible;
    protected internal TRowAttributeSettingNotifier FNotifier;
    
    protected internal string GetId() {
      return this.FId;
    }
    
    string IRowAttributeSetting.GetId() {
      return this.GetId ();
    }
    
    protected internal object GetInstance() {
      return this;
    }
    
    object IRowAttributeSetting.GetInstance() {
      return this.GetInstance ();
    }
    
    protected internal virtual bool GetVisible() {
      return this.FVisible;
    }
    
    bool IRowAttributeSetting.GetVisible() {
      return this.GetVisible ();
    }
    
    protected internal virtual void SetVisible( bool Value ) {
      this.FVisible = Value;
    }
    
    void IRowAttributeSetting.SetVisible( bool Value ) {
      this.SetVisible (Value);
    }
    
    protected internal virtual void SetNotifier( TRowAttributeSettingNotifier aNotifier ) {
      this.FNotifier = aNotifier;
    }
    
    void IRowAttributeSetting.SetNotifier( TRowAttributeSettingNotifier aNotifier ) {
      this.SetNotifier (aNotifier);
    }
    
    protected internal virtual void WriteData( IXMLAttributeSetting XMLAttributeSetting ) {
      XMLAttributeSetting.Visible = this.FVisible;
    }
    
    void IRowAttributeSetting.WriteData( IXMLAttributeSetting XMLAttributeSetting ) {
      this.WriteData (XMLAttributeSetting);
    }
    
    protected internal virtual void ReadData( IXMLAttributeSetting XMLAttributeSetting ) {
      this.FVisible = XMLAttributeSetting.Visible;
    }
    
    /// <summary>
    /// New settings start visible until ReadData replaces FVisible with the XML value.
    /// </summary>
    public TCustomRowAttributeSetting( string aId ) {
      FId = aId;
      FVisible = true;
    }
    
    /// <summary>
    /// Asks the notifier for the row manager with the rascGetRowMananger command; returns null when
    /// no notifier is attached, as before AddSetting or after DeleteSetting.
    /// </summary>
    public object GetRowManager() {
      object Result = null;
      if (this.FNotifier != null) this.FNotifier.Invoke (this, TRowAttributeSettingCommand.rascGetRowMananger, ref Result);
      return Result;
    }
    
    [Browsable(false)]
    public bool Visible {
      get {
        return this.GetVisible ();
      }
      set {
        this.SetVisible (value);
      }
    }
    
    [Browsable(false)]
    public TRowAttributeSettingNotifier Notifier {
      [MethodImpl(MethodImplOptions.Synchronized)]
      get {
        return this.FNotifier;
      }
    }
  }
}
