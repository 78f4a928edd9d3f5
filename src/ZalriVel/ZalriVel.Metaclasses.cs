// ZalriVel: the class reference of the person search form (MetaTZalviNorPersonSearchForm, named by its ShowDlg).
namespace ZalriVel
{
  partial class TZalviNorPersonSearchForm
  {
    public class MetaTZalviNorPersonSearchForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
    {
      public MetaTZalviNorPersonSearchForm() { FInstanceTypeHandle = typeof(TZalviNorPersonSearchForm).TypeHandle; }
      public static new readonly MetaTZalviNorPersonSearchForm Instance = new MetaTZalviNorPersonSearchForm();
    }
  }
}
