/*
 * Keeps one shared list of validation errors, each keyed by an error GUID, and tells registered
 * views whenever that list changes. Callers reach the single TRegisterError through GetInstance,
 * which creates it on first use and keeps it in a unit-level field. UpdateErrorStatus adds,
 * rewrites or removes the entry for a GUID, and each real change ends in NotifyViews calling
 * ErrorsUpdated on every registered IErrorView. Views receive updates only after RegisterView.
 */
namespace ErrorRegistrationUnit {
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using BaseAppStorageUnit;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;

  public partial class TRegisterError : global::System.IDisposable {
    /// <summary>
    /// Holds the TErrorInfo entries in insertion order; FindErrorIndex returns positions in this
    /// list.
    /// </summary>
    internal Borland.Vcl.TObjectList FList;

    internal Borland.Vcl.TInterfaceList FViewList;

    /// <summary>
    /// Set by Destroy so that a second Destroy or Dispose call does not free the lists again.
    /// </summary>
    protected internal bool Disposed_;

    internal TRegisterError() : base() {
      this.FList = new Borland.Vcl.TObjectList();
      this.FViewList = new Borland.Vcl.TInterfaceList();
    }

    internal virtual void Destroy() {
      if (!this.Disposed_) {
        this.FList.Free();
        this.FViewList.Free();
        this.Disposed_ = true;
      }
    }

    void global::System.IDisposable.Dispose() {
      this.Destroy();
    }

    /// <summary>
    /// Linear search that returns the first entry whose GUID matches exactly and case-sensitively,
    /// or -1; a null GUID on either side is compared as an empty string.
    /// </summary>
    internal int FindErrorIndex([In] string ErrorGuid) {
      int Result = -1;
      for (int I = 0; I < this.FList.Count; I++) {
        if (string.Equals(((TErrorInfo)this.FList.get_Items(I)).ErrorGuid ?? "", ErrorGuid ?? "")) {
          Result = I;
          break;
        }
      }

      return Result;
    }

    /// <summary>
    /// The count is read once before the loop, so it runs over the views registered when
    /// notification starts.
    /// </summary>
    internal void NotifyViews() {
      int Count = this.FViewList.Count;
      for (int I = 0; I < Count; I++) {
        ((IErrorView)this.FViewList.get_Items(I)).ErrorsUpdated();
      }
    }

    internal TErrorInfo GetError(int I) {
      return (TErrorInfo)this.FList.get_Items(I);
    }

    internal int GetErrorCount() {
      return this.FList.Count;
    }

    /// <summary>
    /// Lazily creates the shared instance on the first call; later calls return that same object.
    /// </summary>
    public static TRegisterError GetInstance() {
      if (ErrorRegistrationUnit.Units.ErrorRegistrationUnit.RegisterError == null)
        ErrorRegistrationUnit.Units.ErrorRegistrationUnit.RegisterError = new TRegisterError();
      return ErrorRegistrationUnit.Units.ErrorRegistrationUnit.RegisterError;
    }

    /// <summary>
    /// With ShowError true, an unknown GUID is added and a known one has its texts updated; with
    /// ShowError false, a known GUID is deleted. Views are told only about real changes, so
    /// re-reporting an error with the same Text and Explanation does nothing. An existing entry
    /// keeps the GroupId, TextType and ExecuteCommand it was added with.
    /// </summary>
    public void UpdateErrorStatus(TBaseAppStorageUnit AppStorageUnit, [In] string ErrorGuid, [In] string GroupId, 
      [In] bool ShowError, [In] TValidationControlType TextType, [In] string Text, [In] string Explanation, IExecuteCommand ExecuteCommand) {
      int Index = this.FindErrorIndex(ErrorGuid);
      if (ShowError && Index != -1) {
        if (!string.Equals(this.GetError(Index).ErrorText ?? "", Text ?? "") || !string.Equals(this.GetError(Index).ExplanationText ?? "", Explanation ?? "")) {
          this.GetError(Index).ErrorText = Text;
          this.GetError(Index).ExplanationText = Explanation;
          this.NotifyViews();
        }
      }

      // Index was found before the text update above, so a new entry is added only when the GUID
      // was absent on entry.
      if (ShowError) {
        if (Index == -1) {
          this.FList.Add(new TErrorInfo(AppStorageUnit, ErrorGuid, GroupId, TextType, Text, Explanation, ExecuteCommand));
          this.NotifyViews();
        }
      }
      else {
        if (Index != -1) {
          this.FList.Delete(Index);
          this.NotifyViews();
        }
      }
    }

    /// <summary>
    /// GroupId is compared case-insensitively, and vcHint entries are skipped, so a group that
    /// holds only hints reports false.
    /// </summary>
    public bool ErrorsExist(string GroupId) {
      bool Result = false;
      for (int I = 0; I < this.FList.Count; I++) {
        if (SysUtils.AnsiSameText(((TErrorInfo)this.FList.get_Items(I)).GroupId, GroupId) && ((TErrorInfo)this.FList.get_Items(I)).TextType != TValidationControlType.vcHint) {
          Result = true;
          break;
        }
      }

      return Result;
    }

    public void RegisterView(IErrorView View) {
      this.FViewList.Add(View);
    }

    public void UnregisterView(IErrorView View) {
      this.FViewList.Remove(View);
    }

    /// <summary>
    /// Deleting position 0 once per entry empties the list; views are notified once afterwards,
    /// even if the list was already empty.
    /// </summary>
    public void RemoveAllErrors() {
      for (int I = this.FList.Count - 1; I >= 0; I--) {
        this.FList.Delete(0);
      }

      this.NotifyViews();
    }

    [Browsable(false)]
    public int ErrorCount {
      get {
        return this.GetErrorCount();
      }
    }

    [Browsable(false)]
    [IndexerName("Errors")]
    public TErrorInfo this[int I] {
      get {
        return this.GetError(I);
      }
    }
  }

  public partial class TErrorInfo {
    internal TBaseAppStorageUnit FAppStorageUnit;

    internal string FErrorGuid;

    internal string FGroupId;

    internal TValidationControlType FTextType;

    internal string FErrorText;

    internal string FExplanationText;

    internal IExecuteCommand FExecuteCommand;

    public TErrorInfo(TBaseAppStorageUnit AppStorageUnit, [In] string ErrorGuid, [In] string GroupId, [In] TValidationControlType TextType, [In] string ErrorText, 
      [In] string ExplanationText, IExecuteCommand ExecuteCommand) : base() {
      this.FAppStorageUnit = AppStorageUnit;
      this.FErrorGuid = ErrorGuid;
      this.FGroupId = GroupId;
      this.FTextType = TextType;
      this.FErrorText = ErrorText;
      this.FExplanationText = ExplanationText;
      this.FExecuteCommand = ExecuteCommand;
    }

    [Browsable(false)]
    public TBaseAppStorageUnit AppStorageUnit {
      get {
        return this.FAppStorageUnit;
      }
    }

    [Browsable(false)]
    public string ErrorGuid {
      get {
        return this.FErrorGuid;
      }
    }

    [Browsable(false)]
    public string GroupId {
      get {
        return this.FGroupId;
      }

      set {
        this.FGroupId = value;
      }
    }

    [Browsable(false)]
    public TValidationControlType TextType {
      get {
        return this.FTextType;
      }

      set {
        this.FTextType = value;
      }
    }

    [Browsable(false)]
    public string ErrorText {
      get {
        return this.FErrorText;
      }

      set {
        this.FErrorText = value;
      }
    }

    [Browsable(false)]
    public string ExplanationText {
      get {
        return this.FExplanationText;
      }

      set {
        this.FExplanationText = value;
      }
    }

    [Browsable(false)]
    public IExecuteCommand ExecuteCommand {
      get {
        return this.FExecuteCommand;
      }

      set {
        this.FExecuteCommand = value;
      }
    }
  }
}
