// CashFlowRows: the bodies of TAdditionalRows (the rows another source offers the cash flow's additional rows) and
// TCFAdditionalData (an additional row's values), which the first commit declares with their class references only.
namespace CashFlowRows
{
  partial class TAdditionalRows {
    internal Borland.Vcl.TObjectList FList = new Borland.Vcl.TObjectList();
    public TData this[int Index] { get { return (TData)FList[Index]; } }
    public int Count { get { return FList.Count; } }
    public void Dispose() { FList.Free(); }
    partial class TData {
      public string Id, Caption;
      public TData(string aId, string aCaption) { Id = aId; Caption = aCaption; }
    }
  }
  partial class TCFAdditionalData {
    internal AccountRowManagerTypes.TARMValues FValues = new AccountRowManagerTypes.TARMValues(new Borland.Delphi.Currency[0]);
    public TAdditionalRows.TData Data;
    public bool ChangeSign;
    public TCFAdditionalData(CustomDataRows.TCustomDataRow aRow) : base(aRow) { }
    public AccountRowManagerTypes.TARMValues Values { get { return FValues; } }
    /// <summary>The observed address changed: the row's observers re-read the values.</summary>
    public void UpdateValues() { FRow.NotifyObservers(AccountRowManagerTypes.TChangedCommand.ccChanged, FRow); }
    public override void GetValues(AccountRowManagerTypes.TARMValues aValues) { aValues.AddValues(FValues); }
    public void Dispose() { Borland.Delphi.TObjectHelper.Free(FValues); }
  }
}
