// The class reference of TMvRichEditForm under the names that the planning frames use (MetaTX.Instance, ScopeSelector),
// and CreateModal with the rich-edit form's other class reference (jd) as Self; the fields the grab-bag class references'
// class constructors set (jd.bqf, jc.bqe).
namespace MvRichEditFormUnit
{
  partial class TMvRichEditForm
  {
    public static class MetaTMvRichEditForm { public static readonly Meta Instance = new Meta(); }
    public static Meta ScopeSelector => MetaTMvRichEditForm.Instance;
    partial class jd { public static jd bqf; }
    public static void CreateModal(jd Self, Borland.Vcl.TRichEdit RichEdit) => CreateModal(MetaTMvRichEditForm.Instance, RichEdit);
  }
}
namespace ControlUtilsUnit
{
  partial class TCtrlUtils { partial class jc { public static jc bqe; } }
}
