namespace AccountsManagerUIInterfaceUnit {
  using Borland.Delphi;
  
  /// <summary>
  /// This class holds one account's fields for the accounts user interface. It owns the
  /// ExtendedInfo string list and must be disposed to free it.
  /// </summary>
  [Borland.Delphi.TUnitName("AccountsManagerUIInterfaceUnit")]
  public class TAccountInfoObject : System.IDisposable {

    internal System.String FAccountId;
    
    internal AccountsManagerInterfaceUnit.TAccountType FAccountType;
    
    internal System.String FAccountName;
    
    internal System.Boolean FInternal;
    
    internal Borland.Vcl.TStringList FExtendedInfo;

    protected internal System.Boolean Disposed_;

    /// <summary>
    /// The list is created here and never replaced, because ExtendedInfo has no setter. Callers
    /// change its contents rather than the reference.
    /// </summary>
    public TAccountInfoObject() {
      this.FExtendedInfo = new Borland.Vcl.TStringList();
    }
    
    /// <summary>
    /// The Disposed_ flag makes repeated calls harmless, so the list is freed only once. After
    /// disposal ExtendedInfo still returns the freed list.
    /// </summary>
    public virtual void Dispose() {
      if ((this.Disposed_ == false)) {
        this.FExtendedInfo.Free();
        this.Disposed_ = true;
      }
    }
    
    /// <summary>
    /// Indicates the enclosed account's account ID.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public System.String AccountId {
      get {
        return this.FAccountId;
      }
      set {
        this.FAccountId = value;
      }
    }
    
    /// <summary>
    /// Human-readable name of the account.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public System.String AccountName {
      get {
        return this.FAccountName;
      }
      set {
        this.FAccountName = value;
      }
    }
    
    /// <summary>
    /// Indicates the enclosed account's account type.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public AccountsManagerInterfaceUnit.TAccountType AccountType {
      get {
        return this.FAccountType;
      }
      set {
        this.FAccountType = value;
      }
    }
    
    /// <summary>
    /// Indicates whether the account is internal or external.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public System.Boolean Internal {
      get {
        return this.FInternal;
      }
      set {
        this.FInternal = value;
      }
    }
    
    /// <summary>
    /// Extended information kept for the account.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public Borland.Vcl.TStringList ExtendedInfo {
      get {
        return this.FExtendedInfo;
      }
    }
  }
}
