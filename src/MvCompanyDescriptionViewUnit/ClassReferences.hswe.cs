// The class reference of TMvRichEditForm under the names that the planning frames use (MetaTX.Instance, ScopeSelector),
// and CreateModal with the rich-edit form's other class reference (jd) as Self.
namespace MvRichEditFormUnit
{
  partial class TMvRichEditForm
  {
    public static class MetaTMvRichEditForm { public static readonly Meta Instance = new Meta(); }
    public static Meta ScopeSelector => MetaTMvRichEditForm.Instance;
    public static void CreateModal(jd Self, Borland.Vcl.TRichEdit RichEdit) => CreateModal(MetaTMvRichEditForm.Instance, RichEdit);
  }
}
