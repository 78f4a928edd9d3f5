// TaQueryManagerUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace TaQueryManagerUnit
{
  partial class TTaQueryManager { public static class MetaTTaQueryManager { public static MetaClass Instance => MetaClass.Instance; } }
}
