// MvRoutineDescriptionUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace MvRoutineDescriptionUnit { partial class TPostSum { partial class jm { internal static jm bqo; } } }
namespace MvRoutineDescriptionUnit { partial class TApplicationManager { partial class jn { internal static jn bqp; } } }
