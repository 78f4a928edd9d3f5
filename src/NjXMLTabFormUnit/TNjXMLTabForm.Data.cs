// 051's tab stop dialog (NjXMLTabFormUnit): the two steps ShowXMLTabForm calls and the first commit lacks: the
// style's tab stops into the list (position in cm as FormatTabPos writes it, the tab type as the item's object)
// and back into the style on acceptance (positions kept in tenths of a cm, as the style reads them).
using NjXMLStyleManagerUnit;

namespace NjXMLTabFormUnit
{
  public partial class TNjXMLTabForm
  {
    internal void InitForm(TXMLParagraphStyle aXMLStyle)
    {
      TabComboBox.Items.Clear();
      for (int i = 0; i < aXMLStyle.NrOfTabs; i++) TabComboBox.Items.AddObject(FormatTabPos(aXMLStyle.get_TabPos(i) / 10.0), aXMLStyle[i]);
      TabTypeRadioGroup.ItemIndex = 0;
    }
    internal void GetData(TXMLParagraphStyle aXMLStyle)
    {
      aXMLStyle.NrOfTabs = TabComboBox.Items.Count;
      for (int i = 0; i < TabComboBox.Items.Count; i++)
      {
        aXMLStyle.set_TabPos(i, (int)System.Math.Round(Borland.Vcl.Units.SysUtils.StrToFloat(TabComboBox.Items.get_Strings(i)) * 10));
        aXMLStyle[i] = (TTabType)TabComboBox.Items.get_Objects(i);
      }
      aXMLStyle.ParagraphStylesUsed |= TXMLParagraphStylesUsed.xpTabs;
    }
  }
}
