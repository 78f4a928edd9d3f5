// CompDataUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace CompDataUnit { partial class TCompData { partial class fz { internal static fz bnf; } } }
namespace CompDataUnit { partial class TAccountConnections { partial class MetaTAccountConnections { internal static MetaTAccountConnections bpg; } } }
