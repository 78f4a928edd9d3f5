// TemplateCashFlowRows: the bodies of the template cash-flow row and its manager, which the first commit declares with
// their class references only: the template side of CashFlowRows' TCashFlowRow and TCashFlowRowManager (a row's kind
// and its kind's data, stored in "cf-data"; the additional rows; new rows of a kind).
namespace TemplateCashFlowRows
{
  using CashFlowRows;

  partial class TTemplateCashFlowRow
  {
    internal TCashFlowRow.TCFKind FCFKind;
    internal TCFData FData;
    /// <summary>Another kind replaces the data with an empty one of that kind.</summary>
    public TCashFlowRow.TCFKind CFKind
    {
      get { return FCFKind; }
      set { if (FCFKind == value && FData != null) return; FCFKind = value; FData?.Free(); FData = TCFData.CreateData(this, value); }
    }
    public TCFData Data => FData;

    protected internal override void DoRead(AccountRowManagerXml.IXMLDataRowType XMLDataRow)
    {
      base.DoRead(XMLDataRow);
      var Node = XMLDataRow.GetChildNodes().FindNode("cf-data");
      CFKind = TCFData.GetCFKindFromStr(Borland.Vcl.OleVariantHelper.op_Implicit(Node.GetAttribute("kind")));
      FData.Read(Node);
    }

    protected internal override void DoWrite(AccountRowManagerXml.IXMLDataRowType XMLDataRow, AccountRowManagerTypes.TDataRowManagerStates State)
    {
      base.DoWrite(XMLDataRow, State);
      var Node = XMLDataRow.AddChild("cf-data", -1);
      Node.SetAttribute("kind", Borland.Vcl.OleVariantHelper.op_Implicit(CashFlowRows.Units.CashFlowRows.CFKindArr[(byte)FCFKind]));
      if (FData == null) CFKind = FCFKind;
      FData.Write(Node);
    }
  }

  partial class TTemplateCashFlowRowManager
  {
    internal TAdditionalRows FAdditionalRows = new TAdditionalRows();
    public TAdditionalRows AdditionalRows => FAdditionalRows;
    protected internal override RowUnit.TRow CreateRoot() => new TTemplateCashFlowRow(this);
    protected internal override CustomDataRows.TCustomDataRow CreateRow() => new TTemplateCashFlowRow(this);

    protected internal override void DoRead(AccountRowManagerXml.IXMLDataRowManagerType XMLDataRowManager)
    {
      base.DoRead(XMLDataRowManager);
      CustomDataRows.TCustomDataRow.ReadChildren(this, (TTemplateCashFlowRow)Root, typeof(TTemplateCashFlowRow), XMLDataRowManager.DataRows);
    }

    /// <summary>A new row of kind aKind, captioned aHeadline in each of the manager's languages (not yet in the tree).</summary>
    public TTemplateCashFlowRow CreateNewRow(TCashFlowRow.TCFKind aKind, string aHeadline)
    {
      var Row = new TTemplateCashFlowRow(this) { CFKind = aKind };
      for (int I = 0; I < Languages.Count; I++) Row.SetCaption(Languages.get_Strings(I), aHeadline);
      return Row;
    }
  }
}
namespace CashFlowRows
{
  partial class TCashFlowRowManager
  {
    /// <summary>A new row of kind aKind, captioned aHeadline in each of the manager's languages (not yet in the tree).</summary>
    public TCashFlowRow CreateNewRow(TCashFlowRow.TCFKind aKind, string aHeadline)
    {
      var Row = new TCashFlowRow(this) { CFKind = aKind };
      for (int I = 0; I < Languages.Count; I++) Row.SetCaption(Languages.get_Strings(I), aHeadline);
      return Row;
    }
  }

  partial class TCFAdditionalData
  {
    /// <summary>Fills aList with the captions of the additional rows that the row's manager offers.</summary>
    public void GetRowCaptions(Borland.Vcl.TStrings aList)
    {
      var Rows = FRow.RowManager is TCashFlowRowManager rm ? rm.AdditionalRows : (FRow.RowManager as TemplateCashFlowRows.TTemplateCashFlowRowManager)?.AdditionalRows;
      aList.Clear();
      for (int I = 0; Rows != null && I < Rows.Count; I++) aList.Add(Rows[I].Caption);
    }
  }
}
