// CtlLabel's record that TLabelCtrl.ExtractNextTag fills with one piece of a label caption ("[link]" tags).
namespace CtlLabel
{
  internal struct TSimpleTagExtract
  {
    public string Text, NextWord, CommandParam;
    public ushort Command;
    public CtlBtn.TButtonKind CommandKind;
    public short MResult;
    public bool IsLink;
  }
}
