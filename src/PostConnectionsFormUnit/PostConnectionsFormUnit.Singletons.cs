// PostConnectionsFormUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace PostConnectionsFormUnit { partial class TPostConnectionsForm { partial class MetaTPostConnectionsForm { internal static MetaTPostConnectionsForm bpn; } } }
