// MvRoutineDescriptionUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace MvRoutineDescriptionUnit
{
  partial class TMvRoutineDescription_Model { public static je ClassRef => je.bqg; }
}
