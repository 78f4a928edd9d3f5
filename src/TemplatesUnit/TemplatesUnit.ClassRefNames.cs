// TemplatesUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace TemplatesUnit
{
  partial class TTemplateHandler { public static class TMeta { public static hj Instance => hj.bop; } public static class TemplateKind { public static hj bop => hj.bop; public static hj CheckList => hj.bop; } }
}
