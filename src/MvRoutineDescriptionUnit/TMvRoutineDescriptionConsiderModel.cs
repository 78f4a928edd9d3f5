// MvRoutineDescriptionUnit (001): the consider model's class reference under the name the planning frames use (mq.btr).
namespace MvRoutineDescriptionUnit
{
  partial class TMvRoutineDescriptionConsiderModel { public static class mq { public static Meta btr => Meta.Instance; } }
}
// The consider model's form id, as its left-out half (TMvRoutineDescriptionConsiderModel.Repeat.cs) gives it.
namespace MvRoutineDescriptionUnit
{
  partial class TMvRoutineDescriptionConsiderModel { partial class Meta { public override string HardCodedFormId() => "consider"; } }
}
