// RowAttributesFrameUnit: the setter events of the row-attribute grid columns (passed with the GetRowAttributeEvent
// getters): they write the edited value to the row attribute of the column.
using Borland.Vcl;
using MvModelUnit;
using RowAttributeUnit;

namespace RowAttributesFrameUnit
{
  partial class TRowAttributesFrame
  {
    protected internal void SetRowAttributeEvent(TStrMd Md, string Value) => SetRowAttribute(Md, Value);
    protected internal void SetRowAttributeEvent(TBoolMd Md, bool Value, TCheckBoxState State) => SetRowAttribute(Md, Value);
    void SetRowAttribute(TFldMd Md, object Value)
    {
      if (Md.VirtualData != null)
        ((TRowAttributeList)Md.VirtualData)[GetVirtualColumnIndex((TColMd)Md.Owner)].SetValue(FLanguage, FCurrentRow, Value);
    }
  }
}
