// AccountRowModelCollectUnit (001): MetaTAccountRowModelCollect.Instance as the planning frame passes it to the class methods
// (which take the class reference hx).
namespace AccountRowModelCollectUnit
{
  partial class TAccountRowModelCollect { partial class MetaTAccountRowModelCollect { public static new hx Instance => hx.bpd; } }
}
