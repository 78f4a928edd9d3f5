// PostKodeRowAttributeUnit (026): the class references (metaclasses) the first commit names without declaring, and
// TPostKodeRowAttribute.ReadData, the reverse of its WriteData, that the first commit lacks.
namespace PostKodeRowAttributeUnit
{
  partial class TPostKodeRowAttributeConstructor {
    public class b : Borland.Delphi.__na21253d601aa31a4612b438b { public static b Instance = new b(); public b() { FInstanceTypeHandle = typeof(TPostKodeRowAttributeConstructor).TypeHandle; } } }
  partial class TPostKodeRowAttributeMetaData {
    public class c : RowAttributeUnit.TCustomRowAttributeMetaData.MetaTCustomRowAttributeMetaData { public static c Instance = new c(); public c() { FInstanceTypeHandle = typeof(TPostKodeRowAttributeMetaData).TypeHandle; } } }
  partial class TPostKodeRowAttribute {
    /// <summary>Reads the "or" marker (the row uses its parent's codes) or the codes under "kode".</summary>
    public override void ReadData(AccountRowManagerXml.IXMLRowAttributeType XMLNode)
    {
      FPostKode.Clear();
      FUseParentPostKode = Kind != AccountRowManagerTypes.TRowAttributeKind.rakUnknown && XMLNode.GetChildNodes().FindNode("or") != null;
      Borland.Vcl.IXMLNode node = XMLNode.GetChildNodes().FindNode("kode");
      if (node != null)
        for (int i = 0; i < node.GetChildNodes().GetCount(); i++) FPostKode.Add(node.GetChildNodes().Get(i).GetText());
    }
  }
}
namespace ValidatePostKodeFileFormUnit
{
  partial class TValidatePostKodeFileForm {
    public class a : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public static a o = new a(); public a() { FInstanceTypeHandle = typeof(TValidatePostKodeFileForm).TypeHandle; } } }
}
namespace SelectPostKodeFilesFormUnit
{
  partial class TSelectPostKodeFilesForm {
    public class MetaTSelectPostKodeFilesForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public MetaTSelectPostKodeFilesForm() { FInstanceTypeHandle = typeof(TSelectPostKodeFilesForm).TypeHandle; } }
    public class g { public static MetaTSelectPostKodeFilesForm u = new MetaTSelectPostKodeFilesForm(); } }
}
