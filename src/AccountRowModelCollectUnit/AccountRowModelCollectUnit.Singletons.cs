// AccountRowModelCollectUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AccountRowModelCollectUnit { partial class TAccountRowModelCollect { partial class MetaTAccountRowModelCollect { internal static MetaTAccountRowModelCollect bpd; } } }
