// 041: the class references (metaclasses) that the process and work-page units name without declaring, under each
// name the callers use; a singleton field holds the instance that the code passes.
namespace EditProcessFormUnit
{
  partial class TProcess {
    public class MetaTProcess : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaTProcess() { FInstanceTypeHandle = typeof(TProcess).TypeHandle; } }
    public static class MetaClass { public static readonly MetaTProcess Instance = new MetaTProcess(); }
    public static class d { public static readonly MetaTProcess x = MetaClass.Instance; } }
  partial class TEditProcessesForm {
    public class f : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public f() { FInstanceTypeHandle = typeof(TEditProcessesForm).TypeHandle; } }
    public static class MetaClass { public static readonly f Instance = new f(); } }
}
namespace EditWorkPagesFormUnit
{
  partial class TWorkPage {
    public class MetaTWorkPage : Borland.Delphi.__na21253d601aa31a4612b438b { public static readonly MetaTWorkPage Instance = new MetaTWorkPage(); public MetaTWorkPage() { FInstanceTypeHandle = typeof(TWorkPage).TypeHandle; } }
    public static class b { public static readonly MetaTWorkPage v = MetaTWorkPage.Instance; } }
  partial class TEditWorkPagesForm {
    public class MetaTEditWorkPagesForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public static readonly MetaTEditWorkPagesForm Instance = new MetaTEditWorkPagesForm(); public MetaTEditWorkPagesForm() { FInstanceTypeHandle = typeof(TEditWorkPagesForm).TypeHandle; } }
    public static class c { public static readonly MetaTEditWorkPagesForm w = MetaTEditWorkPagesForm.Instance; } }
}
namespace SelectProcessesFormUnit
{
  partial class TSelectProcessesForm {
    public class g : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public static readonly g aa = new g(); public g() { FInstanceTypeHandle = typeof(TSelectProcessesForm).TypeHandle; } } }
}
namespace WorkPageRowAttributeUnit
{
  partial class TWorkPageRowAttributeConstructor {
    public class h : Borland.Delphi.__na21253d601aa31a4612b438b { public static readonly h Instance = new h(); public h() { FInstanceTypeHandle = typeof(TWorkPageRowAttributeConstructor).TypeHandle; } }
    public static class MetaClass { public static readonly h Instance = h.Instance; } }
}
namespace ProcessRowAttributeUnit
{
  partial class TProcessRowAttribute {
    public class m : Borland.Delphi.__na21253d601aa31a4612b438b { public static readonly m Instance = new m(); public m() { FInstanceTypeHandle = typeof(TProcessRowAttribute).TypeHandle; } } }
  partial class TProcessRowAttributeConstructor {
    public class k : Borland.Delphi.MetaClass { public static readonly k ae = new k(); public k() { FInstanceTypeHandle = typeof(TProcessRowAttributeConstructor).TypeHandle; } } }
}
namespace ProcessRowAttributeUnit
{
  partial class TProcessRowAttribute
  {
    /// <summary>Reads what WriteData writes: "or" when the owner's processes are used, else the "ids" of the selected processes.</summary>
    public override void ReadData(AccountRowManagerXml.IXMLRowAttributeType XMLNode)
    {
      FSelectedProcesses.Clear();
      FUseParentProcesses = XMLNode.GetChildNodes().FindNode("or") != null;
      Borland.Vcl.IXMLNode Ids = XMLNode.GetChildNodes().FindNode("ids");
      for (int i = 0; Ids != null && i < Ids.GetChildNodes().GetCount(); i++) FSelectedProcesses.Add(System.Convert.ToString(Ids.GetChildNodes().Get(i).GetNodeValue()));
    }
  }
}
