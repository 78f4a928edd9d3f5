// 048: TKeyRatioRowAttribute, the key-ratio attribute itself, which the first commit names (its constructor,
// settings, term utilities, select form, 001's conversions and error checks) but declares only as an empty half
// (KeyRatioRowAttributeUnit.Shell.cs); and the metadata's item look-ups and reading that its callers use.
// Written from those callers: a row or interval carries one key-ratio term (or "*": the parent's term), chosen
// from the metadata's items by caption, and optional terms per row kind (kind=term).
using System;
using AccountRowManagerTypes;
using AccountRowManagerXml;
using Borland.Vcl;
using RowAttributeUnit;

namespace KeyRatioRowAttributeUnit
{
  public partial class TKeyRatioRowAttribute : TCustomRowAttribute, IDisposable
  {
    internal string FTerm;
    internal TStringList FOptionalTerms = new TStringList();
    protected internal bool Disposed_;

    /// <summary>A new attribute that uses its parent's setting starts with the term "*" (rows of kind rakUnknown have no parent).</summary>
    public TKeyRatioRowAttribute(TRowAttributeKind aKind, string aTerm, bool aUseParent) : base(aKind)
    {
      FTerm = aUseParent && aTerm == "" && aKind != TRowAttributeKind.rakUnknown ? "*" : aTerm;
    }

    public virtual void Dispose() { if (!Disposed_) { FOptionalTerms.Free(); Disposed_ = true; } }

    public string GetTerm() => FTerm;

    /// <summary>Takes a term or an item's caption (as the pickers show them); with aNotify the owner is told and the
    /// key-ratio settings rebuild their term values when idle.</summary>
    public void SetValueEx(object aValue, bool aNotify)
    {
      string S = Convert.ToString(aValue);
      TKeyRatioItem Item = (GetMetaData() as TKeyRatioRowAttributeMetaData)?.GetKeyRatioItemByCaption(S);
      FTerm = Item != null ? Item.Term : S;
      if (aNotify)
      {
        DoNotify(TRowAttributeCommand.racValueChanged);
        TKeyRatioRowAttributeSetting.SetTermsChanged(null, this);
      }
    }

    /// <summary>kind=term pairs; assigning copies the list.</summary>
    public TStringList OptionalTerms { get => FOptionalTerms; set => FOptionalTerms.Assign(value); }

    public override string GetId() => Units.KeyRatioRowAttributeUnit.KeyRatioRowAttributeId;
    public override string GetDescription() => "Key ratio";
    public override string GetEqualString() => FTerm + "$" + FOptionalTerms.CommaText;
    /// <summary>Every row, interval (the account rows show them) and sum row carries one: "*" until a term is chosen.</summary>
    public override TRowAttributeOptions GetOptions() => TRowAttributeOptions.raoAllRows | TRowAttributeOptions.raoRow | TRowAttributeOptions.raoInterval | TRowAttributeOptions.raoSum | TRowAttributeOptions.raoShowInColumns;
    public override TRowAttributeDataKind GetDataKind() => TRowAttributeDataKind.radkButtonWithText;
    public override int GetColumnWidth() => 50;
    public override string GetColumnCaption(string aLanguage) => Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(KeyRatioRowAttributeStrings.Units.KeyRatioRowAttributeStrings), KeyRatioRowAttributeStrings.Units.KeyRatioRowAttributeStrings.ColumnCaptionStr);

    public override IRowAttribute CreateCopy()
    {
      TKeyRatioRowAttribute Result = new TKeyRatioRowAttribute(Kind, FTerm, false);
      Result.OptionalTerms = FOptionalTerms;
      return Result;
    }

    public override bool Equal(IRowAttribute CompareInfo) => CompareInfo.GetInstance() is TKeyRatioRowAttribute A && A.Kind == Kind && A.GetEqualString() == GetEqualString();

    public override void ReadData(IXMLRowAttributeType XMLNode)
    {
      IXMLNode Node = XMLNode.GetChildNodes().FindNode("term");
      FTerm = Node != null ? Node.GetText() : "";
      Node = XMLNode.GetChildNodes().FindNode("optional");
      FOptionalTerms.CommaText = Node != null ? Node.GetText() : "";
    }

    public override void WriteData(IXMLRowAttributeType XMLNode, TDataRowManagerStates State)
    {
      XMLNode.AddChild("term", -1).SetNodeValue(FTerm);
      if (FOptionalTerms.Count > 0)
        XMLNode.AddChild("optional", -1).SetNodeValue(FOptionalTerms.CommaText);
    }

    /// <summary>The item's caption of the term (the term itself when no item has it: "", "*", an unknown term).</summary>
    public override object GetValue(string aLanguage, object aRow)
    {
      TKeyRatioItem Item = (GetMetaData() as TKeyRatioRowAttributeMetaData)?.GetKeyRatioItem(FTerm);
      return Item != null ? Item.Caption : FTerm;
    }

    public override void SetValue(string aLanguage, object aRow, object Value) => SetValueEx(Value, true);

    /// <summary>The metadata's captions; sum rows have no parent to take "*" from.</summary>
    public override TStrings GetListValues(string aLanguage)
    {
      TKeyRatioRowAttributeMetaData MD = GetMetaData() as TKeyRatioRowAttributeMetaData;
      return MD == null ? null : Kind == TRowAttributeKind.rakSum ? MD.FTermSumList : MD.FTermList;
    }

    public override void ButtonClicked(object Row) => SelectKeyRatioFormUnit.TSelectKeyRatioForm.Execute(this);

    /// <summary>Hands the attribute values of the rows to the observer (the key-ratio setting), as their sender.</summary>
    public override void UpdateAttributeObservers(object Sender, string AttributeId, TValueChangedNotification Observer, TARMValues OldValues, TARMValues NewValues)
    {
      if (AttributeId == "" || AttributeId == GetId())
        Observer(this, OldValues, NewValues);
    }

    public override Borland.Vcl.TAction GetTemplateMenuAction(object aRowManager, int Counter)
    {
      if (Counter != 0) return null;
      TKeyRatioRowAttributeConstructor C = TKeyRatioRowAttributeConstructor.GetInstance(null);
      C.FTemplateRowManager = (CustomTemplateRows.TCustomTemplateDataRowManager)aRowManager;
      return C.FEditKeyRatioAction;
    }

    public override IRowAttributeMetaData NewMetaData() => new TKeyRatioRowAttributeMetaData();

    public override IRowAttributeMetaData ReadMetaData(IXMLAttributeMetaData aMetaData)
    {
      TKeyRatioRowAttributeMetaData Result = new TKeyRatioRowAttributeMetaData();
      Result.ReadData(aMetaData);
      return Result;
    }

    public override IRowAttributeSetting ReadSetting(IXMLAttributeSetting aSetting)
    {
      TKeyRatioRowAttributeSetting Result = new TKeyRatioRowAttributeSetting();
      Result.ReadData(aSetting);
      return Result;
    }

    /// <summary>The account ids of the account rows that no key-ratio term reaches (neither their own nor a parent's
    /// through "*" or no attribute), leaving out the subtree of ExcludeRow. The caller frees the list.</summary>
    public static TStringList GetAccountsWithoutAttribute(AccountVisualRows.TVisualRowManager RowManager, RowUnit.TRow ExcludeRow)
    {
      TStringList Result = new TStringList();
      CollectAccountsWithoutTerm(RowManager.Root, false, ExcludeRow, Result);
      return Result;
    }

    static void CollectAccountsWithoutTerm(RowUnit.TRow Row, bool HasTerm, RowUnit.TRow ExcludeRow, TStringList List)
    {
      if (Row == null || Row == ExcludeRow) return;
      IRowAttribute A = (Row as CustomVisualRows.TCustomVisualRow)?.RowAttributes?.ContainsId(Units.KeyRatioRowAttributeUnit.KeyRatioRowAttributeId);
      if (A != null && ((TKeyRatioRowAttribute)A.GetInstance()).FTerm != "*")
        HasTerm = ((TKeyRatioRowAttribute)A.GetInstance()).FTerm != "";
      if (!HasTerm && Row is AccountVisualRows.TVisualAccountRow)
        List.Add(((CustomRuntimeVisualRows.TRuntimeAccountRow)Row).RowAccount.AccountId);
      for (int i = 0; i < Row.ChildCount; i++)
        CollectAccountsWithoutTerm(Row.get_Children(i), HasTerm, ExcludeRow, List);
    }
  }

  partial class TKeyRatioRowAttributeMetaData
  {
    /// <summary>The item with the term (case-insensitive, as the settings order terms), or null.</summary>
    public TKeyRatioItem GetKeyRatioItem(string aTerm)
    {
      for (int i = 0; i < FKeyRatioItems.Count; i++)
        if (string.Equals(((TKeyRatioItem)FKeyRatioItems[i]).Term, aTerm, StringComparison.OrdinalIgnoreCase)) return (TKeyRatioItem)FKeyRatioItems[i];
      return null;
    }

    public TKeyRatioItem GetKeyRatioItemByCaption(string aCaption)
    {
      for (int i = 0; i < FKeyRatioItems.Count; i++)
        if (((TKeyRatioItem)FKeyRatioItems[i]).Caption == aCaption) return (TKeyRatioItem)FKeyRatioItems[i];
      return null;
    }

    /// <summary>Reads what WriteData writes: the "key-ratios" node, its UseParent flag and one "kr" node per item.</summary>
    public override void ReadData(IXMLAttributeMetaData XMLAttributeMetaData)
    {
      base.ReadData(XMLAttributeMetaData);
      FKeyRatioItems.Clear();
      IXMLNode KeyRatios = XMLAttributeMetaData.GetChildNodes().FindNode("key-ratios");
      if (KeyRatios != null)
      {
        FUseParentSetting = Convert.ToString(KeyRatios.GetAttribute("UseParent")) != "0";
        for (int i = 0; i < KeyRatios.GetChildNodes().GetCount(); i++)
          FKeyRatioItems.Add(new TKeyRatioItem(KeyRatios.GetChildNodes().Get(i)));
      }
      UpdateTermList();
    }
  }
}
