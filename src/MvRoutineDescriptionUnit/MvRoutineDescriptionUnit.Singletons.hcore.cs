// MvRoutineDescriptionUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace MvRoutineDescriptionUnit { partial class TMvRoutineDescriptionModel { partial class jf { internal static jf bqh; } } }
namespace MvRoutineDescriptionUnit { partial class TMvRoutineDescription_Model { partial class je { internal static je bqg; } } }
