// BaseAppStorageUnit (001): the company types (TigerConnectionUnit.TCompanyObj) that the fundamental data frame lists for
// Norwegian and Danish files: TReTigerConnection's list for the file's country.
namespace BaseAppStorageUnit
{
  partial class TBaseAppStorageUnit
  {
    public Borland.Vcl.TObjectList CompanyList => string.Equals((this as AuditStorageUnit.TAuditStorageUnit)?.LocalLanguage, "DAN", System.StringComparison.OrdinalIgnoreCase)
      ? TigerConnectionUnit.TReTigerConnection.GetCompanyListDAN() : TigerConnectionUnit.TReTigerConnection.GetCompanyListNOR();
  }
}
