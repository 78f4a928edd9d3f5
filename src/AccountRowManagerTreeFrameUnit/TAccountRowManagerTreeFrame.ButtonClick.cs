// AccountRowManagerTreeFrameUnit: the click handler of the attribute columns' buttons, which the frame assigns and
// no file declares.
namespace AccountRowManagerTreeFrameUnit
{
  partial class TAccountRowManagerTreeFrame
  {
    /// <summary>A column button (its Tag names the column): the selected row's attribute, or for a metadata column
    /// the attribute's metadata, handles the click.</summary>
    internal void ButtonClickEvent(object Sender)
    {
      int ColIndex = ((Borland.Vcl.TComponent)Sender).Tag;
      CustomVisualRows.TCustomVisualRow Row = GetSelectedRow();
      if (Row == null || ColIndex <= 0 || ColIndex > FAvailableColumns.Count) return;
      var Info = (TAvailableColumnInfo)FAvailableColumns[ColIndex - 1];
      if (Info.IsMetaDataColumn) GetMetadata(Info.AttributeId)?.ButtonClicked(Row, Info.MetaDataIndex);
      else Row.RowAttributes?.ContainsId(Info.AttributeId)?.ButtonClicked(Row);
    }
  }
}
