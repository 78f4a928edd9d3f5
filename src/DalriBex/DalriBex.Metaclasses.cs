// DalriBex: the class reference of the company search form (TZalviNorCompanySearchForm.MetaClass, named by
// TZalviNorManager.QueryCompany and the form's ShowDlg).
namespace DalriBex
{
  partial class TZalviNorCompanySearchForm
  {
    public new class MetaClass : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
    {
      public MetaClass() { FInstanceTypeHandle = typeof(TZalviNorCompanySearchForm).TypeHandle; }
      public static new readonly MetaClass Instance = new MetaClass();
    }
  }
}
