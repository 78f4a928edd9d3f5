// CompDataUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace CompDataUnit
{
  partial class TCompData { public static class MetaClass { public static fz Instance => fz.bnf; } }
}
