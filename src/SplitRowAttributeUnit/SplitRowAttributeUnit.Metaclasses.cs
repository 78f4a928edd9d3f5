// SplitRowAttributeUnit: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace SplitRowAttributeUnit
{
  partial class TSplitRowAttribute {
    public class fx : RowAttributeUnit.TCustomRowAttribute.MetaTCustomRowAttribute { public static fx ug = new fx(); public fx() { FInstanceTypeHandle = typeof(TSplitRowAttribute).TypeHandle; } } }
  partial class TSplitRowAttribute {
    public class TMetaClass : TSplitRowAttribute.fx { public static TMetaClass Instance = new TMetaClass(); public TMetaClass() { FInstanceTypeHandle = typeof(TSplitRowAttribute).TypeHandle; } } }
}
namespace SplitRowAttributeUnit
{
  partial class TSplitRowAttribute {
    /// <summary>Reads what WriteData wrote: the split kind, the from/to row ids, the values and the row attributes.</summary>
    public override void ReadData(AccountRowManagerXml.IXMLRowAttributeType XMLNode)
    {
      string kind = System.Convert.ToString(XMLNode.GetAttribute("split-kind"));
      if (kind == "from") FSplitKind = TSplitRowAttributeKind.srakFrom;
      else if (kind == "to") FSplitKind = TSplitRowAttributeKind.srakTo;
      else throw new System.Exception("TSplitRowAttribute.ReadData: Invalid Kind");
      FFromRowId = XMLNode.GetChildNodes().GetNode("from-id").GetText();
      FToRowId = XMLNode.GetChildNodes().GetNode("to-id").GetText();
      Borland.Vcl.IXMLNode values = XMLNode.GetChildNodes().FindNode("values");
      if (values != null) FValues.Read(values);
      FRowAttributes.Read(XMLNode.RowAttributes);
    }
  }
}
namespace SplitRowAttributeUnit
{
  partial class TSplitRow {
    public class fw : CustomVisualRows.TCustomVisualRow.s { public static fw uf = new fw(); public fw() { FInstanceTypeHandle = typeof(TSplitRow).TypeHandle; } } }
}
namespace SplitRowAttributeUnit
{
  /// <summary>The split kind as TSplitRow names it: the amount check applies to the row the amount is split from.</summary>
  static class TSplitKind { public const TSplitRowAttributeKind skAmount = TSplitRowAttributeKind.srakFrom; }
  partial class TSplitRow {
    /// <summary>A visual row that shows a split attribute's values (taken at once); it follows the attribute's changes.</summary>
    public TSplitRow(CustomVisualRows.TCustomVisualRowManager aRowManager, TSplitRowAttribute aRowAttribute) : base(aRowManager)
    {
      FRowAttribute = aRowAttribute;
      FRowAttribute.FObservers.AddObserver(new AccountRowManagerTypes.TChangedNotification(ChangedNotification));
      FRowAttribute.FValueObservers.AddObserver(new AccountRowManagerTypes.TValueChangedNotification(ValueChangedNotification));
      UpdateValues(FRowAttribute.Values, FRowAttribute.Values);
    }
  }
}
