/*
 * Modal dialog that edits, for each chart of accounts in use, a list of account intervals kept in
 * a TExcludedAccountList keyed by chart id. Execute builds the dialog. Init copies the caller's
 * lists into the private FIntervals and aligns its keys with RowManager.UsedChartOfAccountsId.
 * GetData writes them back only when the dialog closes with mrOk. The memo shows one chart's
 * intervals as text at a time: UpdateMemo fills it for the selected tab, and SaveMemo parses
 * edited text back into that chart's list. While the text fails to parse, tab changes and OK are
 * refused.
 */
#pragma warning disable 1090
#pragma warning disable 1717
#pragma warning disable 1911

namespace AssetOrDebtSettingsFormUnit {

  [Borland.Delphi.TUnitNameAttribute("AssetOrDebtSettingsFormUnit")]
  public partial class TAssetOrDebtSettingsForm : Borland.Vcl.TForm {
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class MetaTAssetOrDebtSettingsForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 {

      /// <summary>
      /// Builds the form through its owner-taking constructor, which also creates FIntervals.
      /// </summary>
      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner) {
        return new TAssetOrDebtSettingsForm(AOwner);
      }

      /// <summary>
      /// Builds the form through the CreateNew constructor, which adds nothing to the base form's
      /// construction.
      /// </summary>
      public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)0)] [System.Runtime.InteropServices.In] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateParams) {
        return new TAssetOrDebtSettingsForm(AOwner, Dummy, CreateParams);
      }
      public MetaTAssetOrDebtSettingsForm() { FInstanceTypeHandle = typeof(TAssetOrDebtSettingsForm).TypeHandle; FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c; }
      static MetaTAssetOrDebtSettingsForm() { instance = new TAssetOrDebtSettingsForm.MetaTAssetOrDebtSettingsForm(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAssetOrDebtSettingsForm).TypeHandle); }
    }

    public Borland.Vcl.TTabControl TabControl;
    public Borland.Vcl.TButton OkButton;
    public Borland.Vcl.TButton CancelButton;
    public Borland.Vcl.TLabel Label1;
    public Borland.Vcl.TMemo Memo;
    /// <summary>
    /// Working copy edited by the dialog: each string is a chart-of-accounts id, and its object is
    /// that chart's TIntervalInfoList.
    /// </summary>
    internal AssetOrDebtRowAttributeUnit.TAssetOrDebtRowAttribute.TExcludedAccountList FIntervals;
    /// <summary>
    /// Supplies the chart ids that map tab indexes to FIntervals entries.
    /// </summary>
    internal CustomTemplateRows.TCustomTemplateDataRowManager FRowManager;

    /// <summary>
    /// Sets ModalResult, and so closes the dialog with OK, only after the current memo text has
    /// been saved, or had nothing to save.
    /// </summary>
    public void OkButtonClick(object Sender) {
      if (SaveMemo()) {
        ModalResult = Borland.Vcl.TModalResult.mrOk;
      }
    }

    /// <summary>
    /// Vetoes leaving the current tab while its edited text does not parse.
    /// </summary>
    public void TabControlChanging(object Sender, ref bool AllowChange) {
      AllowChange = SaveMemo();
    }

    /// <summary>
    /// Runs after the tab has switched, so TabIndex already names the new chart.
    /// </summary>
    public void TabControlChange(object Sender) {
      UpdateMemo();
    }

    /// <summary>
    /// Must run before the form is shown, because UpdateMemo and SaveMemo rely on FRowManager and
    /// on FIntervals holding every used chart id.
    /// </summary>
    internal void Init(AssetOrDebtRowAttributeUnit.TAssetOrDebtRowAttribute.TExcludedAccountList Intervals, CustomTemplateRows.TCustomTemplateDataRowManager RowManager) {
      FRowManager = RowManager;
      // Tab captions come from UsedChartOfAccounts, and UpdateMemo reads the id at the same index
      // from UsedChartOfAccountsId, so both lists have to share one order.
      TabControl.Tabs.Assign(RowManager.UsedChartOfAccounts);
      FIntervals.Clear();

      for (int i = 0, _ns___loop_to_ = Intervals.Count-1; i <= _ns___loop_to_; i ++) {
        // A new list is created and filled with Assign, so edits go to the dialog's own list
        // objects rather than to the caller's entries until GetData runs.
        AccountIntervalUnit.TIntervalInfoList list = new AccountIntervalUnit.TIntervalInfoList(true);
        list.Assign((AccountIntervalUnit.TIntervalInfoList)Intervals.get_Objects(i));
        FIntervals.AddObject(Intervals[i], list);
      };

      // Adds an empty list for each used chart that has no entry yet. For example, with saved ids
      // A and C and used ids A and B, FIntervals becomes A, C, B.
      for (int i = 0, _ns___loop_to_ = RowManager.UsedChartOfAccountsId.Count-1; i <= _ns___loop_to_; i ++) {
        if (FIntervals.IndexOf(RowManager.UsedChartOfAccountsId[i]) == -1) {
          FIntervals.AddObject(RowManager.UsedChartOfAccountsId[i], new AccountIntervalUnit.TIntervalInfoList(true));
        }
      };

      // Removes entries for charts no longer in use. The loop walks backwards so a Delete does not
      // shift entries still to be visited; in the example, C is dropped, leaving A and B.
      for (int i = FIntervals.Count-1; i >= 0; i --) {
        if (RowManager.UsedChartOfAccountsId.IndexOf(FIntervals[i]) == -1) {
          FIntervals.Delete(i);
        }
      };
      UpdateMemo();
    }

    /// <summary>
    /// Empties the caller's list, then refills it with new lists assigned from FIntervals.
    /// </summary>
    internal void GetData(AssetOrDebtRowAttributeUnit.TAssetOrDebtRowAttribute.TExcludedAccountList Intervals, CustomTemplateRows.TCustomTemplateDataRowManager RowManager) {
      Intervals.Clear();

      for (int i = 0, _ns___loop_to_ = FIntervals.Count-1; i <= _ns___loop_to_; i ++) {
        AccountIntervalUnit.TIntervalInfoList list = new AccountIntervalUnit.TIntervalInfoList(true);
        list.Assign((AccountIntervalUnit.TIntervalInfoList)FIntervals.get_Objects(i));
        Intervals.AddObject(FIntervals[i], list);
      };
    }

    internal void UpdateMemo() {
      Memo.Clear();
      if (TabControl.TabIndex >= 0) {
        // Looks up the id by position instead of using TabIndex directly, because FIntervals may
        // hold the ids in a different order from the tabs.
        int Id = FIntervals.IndexOf(FRowManager.UsedChartOfAccountsId[TabControl.TabIndex]);
        Memo.Text = ((AccountIntervalUnit.TIntervalInfoList)FIntervals.get_Objects(Id)).ToString();
      }
      // Cleared so that SaveMemo does not reparse text that was only loaded, not edited.
      Memo.Modified = false;
    }

    internal bool SaveMemo() {
      bool result = false;
      // Unedited text counts as saved, so switching tabs or pressing OK without changes always
      // succeeds.
      if (Memo.Modified) {
        AccountIntervalUnit.TIntervalInfoList list;
        int Id = FIntervals.IndexOf(FRowManager.UsedChartOfAccountsId[TabControl.TabIndex]);
        list = (AccountIntervalUnit.TIntervalInfoList)FIntervals.get_Objects(Id);
        // The list is cleared before parsing, so the parsed text replaces that chart's intervals
        // rather than adding to them.
        list.Clear(false);
        result = list.Parse(Memo.Text, true);
        if (result) {
          // Modified stays set when parsing fails, so the next tab change or OK parses the text
          // again.
          Memo.Modified = false;
        }
      }
      else {
        result = true;
      }
      return result;
    }

    public TAssetOrDebtSettingsForm(System.ComponentModel.Component AOwner) : base(AOwner) {
      FIntervals = new AssetOrDebtRowAttributeUnit.TAssetOrDebtRowAttribute.TExcludedAccountList();
    }

    /// <summary>
    /// The Disposed_ flag makes a second Destroy call a no-op, so FIntervals is freed only once.
    /// </summary>
    public override void Destroy() {
      if (!Disposed_) {
        FIntervals.Free();
        base.Destroy();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Returns true only when the user confirms with OK. Intervals is left untouched on cancel and
    /// replaced on OK.
    /// </summary>
    public static bool Execute(AssetOrDebtRowAttributeUnit.TAssetOrDebtRowAttribute.TExcludedAccountList Intervals, CustomTemplateRows.TCustomTemplateDataRowManager RowManager) {
      bool result;
      // A null owner leaves the dialog's lifetime to this method, and the finally block frees it
      // even if Init or ShowModal throws.
      TAssetOrDebtSettingsForm Dialog = new TAssetOrDebtSettingsForm(null);
      try
      {
        Dialog.Init(Intervals, RowManager);
        result = Dialog.ShowModal() == (int)Borland.Vcl.TModalResult.mrOk;
        if (result) {
          Dialog.GetData(Intervals, RowManager);
        }
      }
      finally
      {
        Dialog.Free();
      }
      return result;
    }
    /// <summary>
    /// Runs the unit class initializer, which in turn initializes the units this form uses.
    /// </summary>
    static TAssetOrDebtSettingsForm() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AssetOrDebtSettingsFormUnit.Units.AssetOrDebtSettingsFormUnit).TypeHandle); }

    /// <summary>
    /// Unlike the owner-only constructor, this one does not create FIntervals.
    /// </summary>
    [Borland.Delphi.TIdentifierAttribute("CreateNew")]
    public TAssetOrDebtSettingsForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)0)] [System.Runtime.InteropServices.In] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateParams) : base(AOwner, Dummy, CreateParams) {
    }
  }
}
