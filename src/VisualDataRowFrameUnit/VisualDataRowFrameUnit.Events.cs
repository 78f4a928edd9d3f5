// VisualDataRowFrameUnit: the setter events of the row-attribute grid columns (the frame passes them with its
// GetRowAttributeEvent getters): they write the edited value to the interval copy's row attribute.
using Borland.Vcl;
using MvModelUnit;

namespace VisualDataRowFrameUnit
{
  partial class TVisualDataRowFrame
  {
    protected internal void SetRowAttributeEvent(TStrMd Md, string Value) => SetRowAttribute(Md, Value);
    protected internal void SetRowAttributeEvent(TBoolMd Md, bool Value, TCheckBoxState State) => SetRowAttribute(Md, Value);
    void SetRowAttribute(TFldMd Md, object Value)
    {
      if (Md.VirtualData != null)
        ((TIntervalData)Md.VirtualData).FIntervalCopy.RowAttributes[RowAttributesFrameUnit.TRowAttributesFrame.GetVirtualColumnIndex((TColMd)Md.Owner)].SetValue(FLanguage, FSelectedRow, Value);
    }
  }
}
