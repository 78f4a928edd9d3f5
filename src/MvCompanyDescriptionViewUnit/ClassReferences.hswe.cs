// The class references of TMvRichEditForm, TCtrlUtils and TMvRoutineDescriptionModel under the names that the planning
// frames use (MetaTX.Instance, ScopeSelector); one shared instance each.
namespace MvRichEditFormUnit
{
  partial class TMvRichEditForm
  {
    public static class MetaTMvRichEditForm { public static readonly Meta Instance = new Meta(); }
    public static Meta ScopeSelector => MetaTMvRichEditForm.Instance;
  }
}
namespace ControlUtilsUnit
{
  partial class TCtrlUtils { public static class MetaTCtrlUtils { public static readonly jc Instance = new jc(); } }
}
namespace MvRoutineDescriptionUnit
{
  partial class TMvRoutineDescriptionModel { public static class MetaTMvRoutineDescriptionModel { public static readonly jf Instance = new jf(); } }
}
