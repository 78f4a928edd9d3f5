// AuditAppUnit (001): "Tellanex" and "Apta" name the same documentation in this code; the navigation tree asks by the
// Tellanex name whether Apta documentation is in use for a storage unit.
namespace AuditAppUnit
{
  partial class TAuditApp
  {
    public bool GetUseTellanexDocumentation(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) => GetUseAptaDocumentation(AppStorageUnit);
  }
}
