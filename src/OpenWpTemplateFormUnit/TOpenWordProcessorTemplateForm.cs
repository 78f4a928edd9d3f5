// OpenWpTemplateFormUnit (001): the form's constructor (its body is not in the first commit): the form owns the list of
// template archives that Execute fills and Destroy frees, kept in the order the template items sort themselves.
using System.ComponentModel;
using AuditWpTemplateFunctionsUnit;
using SortedObjectListUnit;

namespace OpenWpTemplateFormUnit
{
  partial class TOpenWordProcessorTemplateForm
  {
    public TOpenWordProcessorTemplateForm(Component AOwner) : base(AOwner)
    {
      FSelectCollection = new TSortedObjectList((A, B) => TWpTemplateItem.SelectCompare(TWpTemplateItem.pr.bwp, A, B));
    }
  }
}
