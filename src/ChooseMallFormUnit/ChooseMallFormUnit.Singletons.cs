// ChooseMallFormUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace ChooseMallFormUnit { partial class TMallObj { partial class qb { internal static qb bwz; } } }
namespace ChooseMallFormUnit { partial class TChooseMallForm { partial class qa { internal static qa bwy; } } }
