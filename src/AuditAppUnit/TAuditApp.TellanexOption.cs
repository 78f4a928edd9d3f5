// AuditAppUnit (001 conversion caller): the Tellanex name of GetUseAptaDocumentationPossible (as TDocumentationOption's alias).
namespace AuditAppUnit
{
  public abstract partial class TAuditApp
  {
    public bool GetUseTellanexDocumentationPossible() => GetUseAptaDocumentationPossible();
  }
}
