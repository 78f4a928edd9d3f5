// The class reference of TMvRichEditForm under the names that the planning frames use (MetaTX.Instance, ScopeSelector).
namespace MvRichEditFormUnit
{
  partial class TMvRichEditForm
  {
    public static class MetaTMvRichEditForm { public static readonly Meta Instance = new Meta(); }
    public static Meta ScopeSelector => MetaTMvRichEditForm.Instance;
  }
}
