// PrintTreeUnit members its callers name and no file declares: the metaclass singletons, the group id asked of a
// manager (a virtual class method) and TPrintNode.Load, which reads back one element TPrintNode.Save wrote.
using Borland.Vcl;
using Borland.Vcl.Units;

namespace PrintTreeUnit
{
  partial class TPrintTreeGroupManager
  {
    partial class gl { public static gl tw; }
    public string GroupId() => ((gl)Borland.Delphi.TObjectHelper.ClassType(this)).GroupId();
  }
  partial class TReportGeneratorPrintTreeGroupManager { partial class gn { public static gn ty; } public static new string GroupId() => gn.ty.GroupId(); }
  partial class TStandardPrintTreeGroupManager { partial class gq { public static gq ub; } }
  partial class TExternalDocPrintTreeGroupManager { partial class gr { public static gr uc; } }
  partial class TPrintTreeGroupList { partial class go { public static go tz; } }
  partial class TPrintTreeRoot { partial class gp { public static gp ua; } }
  partial class TPrintNode
  {
    partial class gm { public static gm tx; }
    /// <summary>Takes the settings of the saved element that names this node's class and caption, then offers it to the children.</summary>
    public void Load(IXMLNode aNode)
    {
      if (SysUtils.CompareText(aNode.GetChildNodes().FindNode("ClassName")?.GetText() ?? "", GetType().Name) == 0
        && (aNode.GetChildNodes().FindNode("Caption")?.GetText() ?? "") == Caption)
      {
        NumberOfPrintOuts = SysUtils.StrToIntDef(aNode.GetChildNodes().FindNode("NumberOfPrintouts")?.GetText() ?? "", NumberOfPrintOuts);
        LoadAdditionalSettings(aNode);
      }
      for (int i = 0; i < Count; i++) (get_Items(i) as TPrintNode).Load(aNode);
    }
  }
}
