// MvAptaTestUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace MvAptaTestUnit { partial class TMvAptaTestModel { partial class rm { internal static rm byk; } } }
