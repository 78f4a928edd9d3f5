// 051's head/foot group node: the readers of its use-header / use-footer flags (the inverses of its setters,
// which write "1" or "0"), which its properties call and the first commit lacks.
namespace TreeNodeHeadFootGroupDataUnit
{
  public partial class TTreeNodeHeadFootGroupData
  {
    internal bool GetUseHeader() => System.Convert.ToString(NodeElement.GetAttribute("use-header")) == "1";
    internal bool GetUseFooter() => System.Convert.ToString(NodeElement.GetAttribute("use-footer")) == "1";
  }
}
