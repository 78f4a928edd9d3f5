// MvModelUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace MvModelUnit
{
  partial class TMd { public static class ModelClassRef { public static MetaClass Instance => Meta.Instance; } }
}
