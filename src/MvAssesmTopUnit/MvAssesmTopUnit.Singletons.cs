// MvAssesmTopUnit (001): the shared instance that the class reference's class constructor sets.
namespace MvAssesmTopUnit { partial class TMvAssesmTopModel { partial class TMvAssesmTopModelMeta { internal static TMvAssesmTopModelMeta bzf; } } }
